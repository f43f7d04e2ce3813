/*
 * Runs list, lookup, insert, update and delete statements against the estado table, mapping each
 * row to CL_UnidadeFederacao through its reader constructor. Every method follows the same
 * sequence: pass con to DB_Funcoes.DesmontaConexao, run montaDAO over the inherited CONEXAO and
 * store the result back, then put a new connection into the shared static Conn, open it, run one
 * command and close it in finally. Failures never reach the caller as exceptions. They are logged
 * through DB_Funcoes.gravaErro, then read methods return null and write methods return the
 * exception text.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_UnidadeFederacao : Conexao
    {
        /// <summary>
        /// Shared by every method of this class, and each call replaces it with a new connection,
        /// so it only holds the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_UnidadeFederacao> listar(String con)
        {
            // DesmontaConexao is called before CONEXAO is read, and montaDAO's result overwrites
            // the inherited CONEXAO, so the rebuilt value stays there after the call.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Rows come back sorted by est_nome, so the list is ordered by name as the database
            // collates it.
            String sql = @"SELECT * FROM estado order by est_nome";
            List<CL_UnidadeFederacao> lst = new List<CL_UnidadeFederacao>();
            CL_UnidadeFederacao objUF = null;

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // With no rows the empty list is returned, not null, so a null from this method
                // means an exception was logged.
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        objUF = new CL_UnidadeFederacao(dr);
                        lst.Add(objUF);
                    }
                    dr.Close();
                    return lst;
                }
                else
                {
                    return lst;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                // The connection is only closed when Open succeeded, whether the method left
                // through a return or through the catch.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static String excluiUF(CL_UnidadeFederacao objUF, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM estado WHERE est_cod=@est_cod", Conn);
            cmd.Parameters.AddWithValue("est_cod", objUF.est_cod);

            Conn.Open();

            try
            {
                // The scalar result is discarded and the affected row count is never checked, so a
                // code with no matching row still returns OK.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Callers must compare the result with OK, because on failure they receive the
                // full exception text instead.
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

        public static String alteraUF(CL_UnidadeFederacao objUF, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Every column except est_cod is overwritten with whatever the object holds, so
                // the object must carry all current values, not only the changed ones.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE estado SET est_nome=@est_nome, est_aliq=@est_aliq, est_ibge=@est_ibge, est_basest=@est_basest, est_icmst=@est_icmst, est_ibsger=@est_ibsger, est_ibssim=@est_ibssim, est_ibsmei=@est_ibsmei WHERE est_cod=@est_cod", Conn);
                // Parameter names are given without the @ prefix, and Npgsql matches them to the
                // @-named placeholders in the SQL.
                cmd.Parameters.AddWithValue("est_cod", objUF.est_cod);
                cmd.Parameters.AddWithValue("est_nome", objUF.est_nome);
                cmd.Parameters.AddWithValue("est_aliq", objUF.est_aliq);
                cmd.Parameters.AddWithValue("est_ibge", objUF.est_ibge);
                cmd.Parameters.AddWithValue("est_basest", objUF.est_basest);
                cmd.Parameters.AddWithValue("est_icmst", objUF.est_icmst);
                cmd.Parameters.AddWithValue("est_ibsger", objUF.est_ibsger);
                cmd.Parameters.AddWithValue("est_ibssim", objUF.est_ibssim);
                cmd.Parameters.AddWithValue("est_ibsmei", objUF.est_ibsmei);

                Conn.Open();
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

        public static String cadUF(CL_UnidadeFederacao objUF, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // est_cod comes from the object rather than from the database, so the caller
                // chooses the key of the new row.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO estado (est_cod, est_nome, est_aliq, est_ibge, est_basest, est_icmst, est_ibsger, est_ibssim, est_ibsmei) VALUES (@est_cod, @est_nome, @est_aliq, @est_ibge, @est_basest, @est_icmst, @est_ibsger, @est_ibssim, @est_ibsmei)", Conn);
                cmd.Parameters.AddWithValue("est_cod", objUF.est_cod);
                cmd.Parameters.AddWithValue("est_nome", objUF.est_nome);
                cmd.Parameters.AddWithValue("est_aliq", objUF.est_aliq);
                cmd.Parameters.AddWithValue("est_ibge", objUF.est_ibge);
                cmd.Parameters.AddWithValue("est_basest", objUF.est_basest);
                cmd.Parameters.AddWithValue("est_icmst", objUF.est_icmst);
                cmd.Parameters.AddWithValue("est_ibsger", objUF.est_ibsger);
                cmd.Parameters.AddWithValue("est_ibssim", objUF.est_ibssim);
                cmd.Parameters.AddWithValue("est_ibsmei", objUF.est_ibsmei);

                Conn.Open();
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

        public static CL_UnidadeFederacao buscarUF(String tcodigo, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM estado WHERE est_cod=@est_cod", Conn);
            // tcodigo is bound as a string, so the parameter is sent as text whatever type est_cod
            // has.
            cmd.Parameters.AddWithValue("est_cod", tcodigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first matching row is mapped, and null covers both a missing code
                    // and a logged error, which the caller cannot tell apart.
                    if (dr.Read())
                    {
                        return new CL_UnidadeFederacao(dr);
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
    } 
}
