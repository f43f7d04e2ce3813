/*
 * Lists, finds, inserts, updates and deletes rows of the PostgreSQL table bomba_lacre, each
 * identified by the pair l_bomba and l_lacre and mapped to CL_BombaLacre. Each method passes con
 * to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO through Conexao.montaDAO, puts a
 * new connection into the static Conn, runs one parameterised command and closes Conn in finally.
 * Failures inside the try blocks are logged through DB_Funcoes.gravaErro and returned as null or
 * as the exception text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_BombaLacre : Conexao
    {
        /// <summary>
        /// Shared by every method and replaced at the start of each call; finally closes whichever
        /// connection it holds then.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns all lacre rows of pump nbomba in whatever order the database yields, as the
        /// query has no ORDER BY; an empty list when none exist and null when the query fails.
        /// </summary>
        public static List<CL_BombaLacre> listar(int nbomba, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM bomba_lacre WHERE l_bomba=@l_bomba", Conn);
            cmd.Parameters.AddWithValue("l_bomba", nbomba);

            NpgsqlDataReader rs;
            List<CL_BombaLacre> retorno = new List<CL_BombaLacre>();

            try
            {
                Conn.Open();

                rs = cmd.ExecuteReader();
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        retorno.Add(new CL_BombaLacre(rs));
                    }

                    rs.Close();

                    return retorno;
                }
                else
                {
                    return retorno;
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
        /// Returns the first row matching both bomba and lacre, or null when none matches or the
        /// query fails.
        /// </summary>
        public static CL_BombaLacre buscaLacre(string lacre, int bomba, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM bomba_lacre WHERE l_bomba=@l_bomba AND l_lacre=@lacre", Conn);
            cmd.Parameters.AddWithValue("l_bomba", bomba);
            cmd.Parameters.AddWithValue("lacre", lacre);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    if (rs.Read())
                        return new CL_BombaLacre(rs);
                    else
                        return null;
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the row matching l_bomba and l_lacre; returns "OK" even when nothing matched, or
        /// the exception text on failure.
        /// </summary>
        public static string excluiLacre(CL_BombaLacre objBombaLacre, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM bomba_lacre WHERE l_bomba=@l_bomba AND l_lacre=@lacre", Conn);
            cmd.Parameters.AddWithValue("l_bomba", objBombaLacre.l_bomba);
            cmd.Parameters.AddWithValue("lacre", objBombaLacre.l_lacre);

            try
            {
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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Only l_data can change; l_lacre and l_bomba select the row, so changing either needs a
        /// delete and a new insert. Connection setup sits inside the try, so errors while building
        /// it are logged and returned as well.
        /// </summary>
        public static string alteraLacre(CL_BombaLacre objBombaLacre, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE bomba_lacre SET l_data=@l_data WHERE l_lacre=@l_lacre AND l_bomba=@l_bomba", Conn);
                cmd.Parameters.AddWithValue("l_bomba", objBombaLacre.l_bomba);
                cmd.Parameters.AddWithValue("l_lacre", objBombaLacre.l_lacre);
                cmd.Parameters.AddWithValue("l_data", objBombaLacre.l_data);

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Inserts one row from the lacre, bomba and date of objBombaLacre and returns "OK" or the
        /// exception text. Parameters bind by name, so adding them in a different order from the
        /// column list is harmless.
        /// </summary>
        public static string gravaLacre(CL_BombaLacre objBombaLacre, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bomba_lacre (l_lacre, l_bomba, l_data) VALUES (@l_lacre, @l_bomba, @l_data)", Conn);
                cmd.Parameters.AddWithValue("l_bomba", objBombaLacre.l_bomba);
                cmd.Parameters.AddWithValue("l_lacre", objBombaLacre.l_lacre);
                cmd.Parameters.AddWithValue("l_data", objBombaLacre.l_data);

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

    }
}
