/*
 * Reads and writes the rota table in PostgreSQL through Npgsql, with one static method per
 * operation. Every method first passes the caller's con string to DB_Funcoes.DesmontaConexao and
 * rebuilds the inherited CONEXAO with montaDAO. It then puts a new connection in the shared static
 * Conn, runs one command and closes Conn in finally. Exceptions never reach the caller: each catch
 * logs through DB_Funcoes.gravaErro, then lookups return 0 or null and writes return the exception
 * text instead of "OK".
 */
#region Using directives

using System;
using System.Collections.Generic;

using CLASSE;
using System.Windows.Forms;
using Npgsql;
using BANCO;
using System.Data;

#endregion

namespace BANCO {
    public class DB_Rota : Conexao {
        /// <summary>
        /// Shared by every method here; each call replaces it with a new connection, and its
        /// finally block closes whatever Conn holds at that point.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the next route code, the highest r_cod plus one, so a top value of 41 gives 42.
        /// An empty table gives 1, and a failed Read or any caught exception gives 0.
        /// </summary>
        public static int buscaCod(string con) {
            DB_Funcoes.DesmontaConexao(con);
            // montaDAO has to run after DesmontaConexao, because the NpgsqlConnection below is
            // built from the CONEXAO it returns.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT r_cod FROM rota ORDER BY r_cod DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows) {
                    if (Reader.Read()) {
                        // There is no DBNull check. PostgreSQL sorts NULLs first in DESC order, so
                        // any NULL r_cod reaches Convert.ToInt32, throws, and the catch returns 0.
                        return Convert.ToInt32(Reader["r_cod"])+1;
                    }
                    return 0;
                }
                return 1;
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Lists routes ordered by r_nome. An empty descricao returns every row; otherwise LIKE
        /// matches %descricao%, which is case-sensitive in PostgreSQL, so "Sul" finds "Rota Sul"
        /// but "sul" does not. A null descricao is not equal to "", so it takes the filter path
        /// with pattern %%. Returns an empty list when nothing matches and null on exception.
        /// </summary>
        public static List<CL_Rota> listar(string descricao, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT * FROM rota";
            if (descricao != "") {
                SQL = SQL + " WHERE r_nome LIKE @descricao";
            }
            SQL += " ORDER BY r_nome";
            List<CL_Rota> objLista = new List<CL_Rota>();

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // Same condition as the WHERE clause above, so the parameter exists exactly when the
            // SQL refers to it.
            if (descricao != "") {
                cmd.Parameters.AddWithValue("descricao", "%" + descricao + "%");
            }
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows) {
                    while (Reader.Read()) {
                        objLista.Add(new CL_Rota(Reader));
                    }
                    Reader.Close();
                    return objLista;
                }
                return objLista;
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Fetches the route whose r_cod equals r_id and builds it with the CL_Rota(Reader)
        /// constructor. Not found and error both return null.
        /// </summary>
        public static CL_Rota buscaRota(int r_id, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT * FROM rota WHERE r_cod=@r_id";

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("r_id", r_id);
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (Reader.HasRows) {
                    if (Reader.Read()) {
                        return new CL_Rota(Reader);
                    }
                    return null;
                }
                return null;
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Inserts a route, sending only r_nome, taken from r_descri; no code column is written
        /// here.
        /// </summary>
        public static string cadastraRota(CL_Rota objRota,string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                var cmd = new NpgsqlCommand("INSERT INTO rota (r_nome) VALUES (@r_nome)", Conn);
                cmd.Parameters.AddWithValue("r_nome", objRota.r_descri);
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Renames the route whose r_id column matches objRota.r_id. The affected row count is
        /// never read, so an r_id that matches nothing still returns "OK".
        /// </summary>
        public static string alteraRota(CL_Rota objRota,string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                var cmd = new NpgsqlCommand("UPDATE rota SET r_nome=@r_nome WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRota.r_id);
                cmd.Parameters.AddWithValue("r_nome", objRota.r_descri);
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Deletes by objRota.r_id and ignores every other field; like alteraRota, "OK" does not
        /// prove that a row was removed.
        /// </summary>
        public static string excluiRota(CL_Rota objRota,string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                var cmd = new NpgsqlCommand("DELETE FROM rota WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRota.r_id);
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conex達o esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }   
    }
}
