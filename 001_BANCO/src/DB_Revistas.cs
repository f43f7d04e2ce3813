/*
 * Stores and lists the revistas table, whose rows carry r_id, r_nome and r_valor. Every method
 * takes con, hands it to DB_Funcoes.DesmontaConexao, rebuilds the shared static Conexao.CONEXAO
 * through montaDAO, and opens a new connection in the class-wide Conn, which finally closes.
 * buscaCod computes a next r_id, and cadastraRevistas inserts whatever r_id the object carries.
 * buscaRevistas loads one row, alteraRevistas and excluiRevistas act on a row by r_id, and listar
 * returns them all. Failures are logged through DB_Funcoes.gravaErro.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using Npgsql;

namespace BANCO
{
    public class DB_Revistas : Conexao
    {
        /// <summary>
        /// Replaced at the start of every call, so it holds only the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        #region buscaCodigo
        /// <summary>
        /// Returns the highest r_id plus one, for example 8 when the largest is 7, and 1 for an
        /// empty table. It returns 0 when the row cannot be read or the query fails, so a 0 result
        /// means no code was produced.
        /// </summary>
        public static int buscaCod(string con)
        {
            // The order matters: CONEXAO is rebuilt only after DesmontaConexao has been given con,
            // and Conn is created from the rebuilt string.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            var cmd = new NpgsqlCommand("SELECT r_id FROM revistas ORDER BY r_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["r_id"]) + 1;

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
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
        #endregion
        #region manutencao
        /// <summary>
        /// Returns null both when no row has r_id and when the query fails; the failure shows up
        /// only in the error log.
        /// </summary>
        public static CL_Revistas buscaRevistas(int r_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var cmd = new NpgsqlCommand("SELECT * FROM revistas WHERE r_id=@r_id", Conn);
            cmd.Parameters.AddWithValue("r_id", r_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Revistas(dr);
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
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
        /// <summary>
        /// Deletes by objRevistas.r_id only. It returns "OK" even when no row had that id, and the
        /// exception text when the statement fails.
        /// </summary>
        public static string excluiRevistas(CL_Revistas objRevistas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM revistas WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRevistas.r_id);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Writes r_nome and r_valor onto the row with objRevistas.r_id, leaving other columns
        /// untouched. When no row matches, it still returns "OK".
        /// </summary>
        public static string alteraRevistas(CL_Revistas objRevistas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE revistas SET r_nome=@r_nome, r_valor=@r_valor WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRevistas.r_id);
                cmd.Parameters.AddWithValue("r_nome", objRevistas.r_nome);
                cmd.Parameters.AddWithValue("r_valor", objRevistas.r_valor);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Inserts r_id exactly as set on objRevistas, so the caller has to supply it, for instance
        /// from buscaCod.
        /// </summary>
        public static string cadastraRevistas(CL_Revistas objRevistas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO revistas (r_id, r_nome, r_valor) VALUES (@r_id, @r_nome, @r_valor)", Conn);
                cmd.Parameters.AddWithValue("r_id", objRevistas.r_id);
                cmd.Parameters.AddWithValue("r_nome", objRevistas.r_nome);
                cmd.Parameters.AddWithValue("r_valor", objRevistas.r_valor);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        #endregion
        /// <summary>
        /// Returns every revistas row sorted by r_nome. An empty table gives an empty list, and a
        /// failure gives null.
        /// </summary>
        public static List<CL_Revistas> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string c = "SELECT * FROM revistas ORDER BY r_nome";
            List<CL_Revistas> oLista = new List<CL_Revistas>();
            NpgsqlCommand cmd = new NpgsqlCommand(c, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is mapped by the CL_Revistas constructor that reads from the
                        // open reader.
                        oLista.Add(new CL_Revistas(dr));
                    }
                    dr.Close();
                    return oLista;
                }
                else
                {
                    return oLista;
                }
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
