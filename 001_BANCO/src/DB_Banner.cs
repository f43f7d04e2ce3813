/*
 * Reads and writes rows of the PostgreSQL banner table as CL_Banner objects. Every method follows
 * the same steps: it hands the connection string to DB_Funcoes.DesmontaConexao, rebuilds
 * Conexao.CONEXAO with montaDAO, puts a new connection into the shared static Conn, opens it, runs
 * one command and closes it in finally. These steps must run in this order, because Conn is built
 * from the CONEXAO value just rebuilt. Failures are logged through DB_Funcoes.gravaErro and
 * reported through the return value (0, null, or exception text in place of "OK") rather than
 * thrown.
 */
using Npgsql;
using System;
using System.Data;
using System.Collections.Generic;
using CLASSE;

namespace BANCO {
    public class DB_Banner : Conexao {

        /// <summary>
        /// Shared by all methods and replaced on every call, so it holds the connection of the most
        /// recent call only.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Works out the next banner id as the highest b_id plus one: with a highest b_id of 41 it
        /// returns 42, with an empty table 1, and on any error 0.
        /// </summary>
        public static int buscaCod(string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;
            // Sorting descending and taking one row reads only the current maximum id instead of
            // the whole table.
            sql = "SELECT b_id FROM banner " + "ORDER BY b_id DESC LIMIT 1";
            NpgsqlCommand SqlComando = new NpgsqlCommand(sql, Conn);
            try {
                Conn.Open();
                NpgsqlDataReader Dados = SqlComando.ExecuteReader();
                if (Dados.HasRows) {
                    if (Dados.Read()) {
                        return Convert.ToInt32(Dados["b_id"]) + 1;
                    } else {
                        // Reached only if the reader reports rows but then yields none, and it
                        // returns the same 0 as an error.
                        return 0;
                    }
                } else {
                    return 1;
                }

            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                // Returning 0 here keeps failures apart from the empty-table result of 1.
                return 0;
            } finally {
                // The state check matters because Open itself may have thrown, leaving the
                // connection closed.
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }

        }
        /// <summary>
        /// Returns every banner ordered by b_id. A table with no rows gives an empty list, while a
        /// failure gives null, so callers can tell the two apart.
        /// </summary>
        public static List<CL_Banner> listar(string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;
            sql = "SELECT * FROM banner " + "ORDER BY b_id";
            List<CL_Banner> lEntidades = new List<CL_Banner>();
            NpgsqlCommand SqlComando = new NpgsqlCommand(sql, Conn);
            try {
                Conn.Open();
                NpgsqlDataReader Dados = SqlComando.ExecuteReader();
                if (Dados.HasRows) {
                    while (Dados.Read()) {
                        // Each CL_Banner is built from the reader's current row, so it must be
                        // created before the next Read moves on.
                        lEntidades.Add(new CL_Banner(Dados));
                    }
                    Dados.Close();
                    return lEntidades;
                } else {
                    return lEntidades;
                }

            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            } finally {
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Inserts a new banner from objBanner's fields and returns "OK" or the full exception
        /// text. b_id is not in the column list, so objBanner.b_id is not written.
        /// </summary>
        public static string gravaBanner(CL_Banner objBanner, int altera, string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                NpgsqlCommand Comando = new NpgsqlCommand("INSERT INTO banner (" +
                                                        "b_url, " +
                                                        "b_ativo, " +
                                                        "b_descricao, " +
                                                        "b_link, " +
                                                       "b_marca, b_famil) " +
                                                        "VALUES (" +
                                                        "@b_url," +
                                                        "@b_ativo," +
                                                        "@b_descricao," +
                                                        "@b_link," +
                                                        "@b_marca, @b_famil)", Conn);
                Comando.Parameters.AddWithValue("b_url", objBanner.b_url);
                Comando.Parameters.AddWithValue("b_ativo", objBanner.b_ativo);
                Comando.Parameters.AddWithValue("b_descricao", objBanner.b_descricao);
                Comando.Parameters.AddWithValue("b_link", objBanner.b_link);
                Comando.Parameters.AddWithValue("b_marca", objBanner.b_marca);
                Comando.Parameters.AddWithValue("b_famil", objBanner.b_famil);
                // The statement is run through ExecuteScalar and its result is discarded, so the
                // number of inserted rows is never checked.
                Comando.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Overwrites every column except b_id on the row whose b_id equals objBanner.b_id. Because
        /// the affected-row count is not read, an id that matches nothing still returns "OK".
        /// </summary>
        public static string alteraBanner(CL_Banner objBanner, int altera, string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                NpgsqlCommand Comando = new NpgsqlCommand("UPDATE banner SET " +
                                                        "b_url=@b_url," +
                                                        "b_ativo=@b_ativo," +
                                                        "b_descricao=@b_descricao," +
                                                        "b_link=@b_link," +
                                                        "b_marca=@b_marca, b_famil=@b_famil " +
                                                        "WHERE b_id=@b_id", Conn);
                // Parameters are matched by name, so adding b_id before the others does not need
                // to follow the order of the placeholders in the SQL.
                Comando.Parameters.AddWithValue("b_id", objBanner.b_id);
                Comando.Parameters.AddWithValue("b_url", objBanner.b_url);
                Comando.Parameters.AddWithValue("b_ativo", objBanner.b_ativo);
                Comando.Parameters.AddWithValue("b_descricao", objBanner.b_descricao);
                Comando.Parameters.AddWithValue("b_link", objBanner.b_link);
                Comando.Parameters.AddWithValue("b_marca", objBanner.b_marca);
                Comando.Parameters.AddWithValue("b_famil", objBanner.b_famil);
                Comando.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Deletes by objBanner.b_id alone and ignores the object's other fields. As with the
        /// update, a missing id still yields "OK".
        /// </summary>
        public static string excluiBanner(CL_Banner objBanner, int altera, string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                Conn.Open();
                NpgsqlCommand Comando = new NpgsqlCommand("DELETE FROM banner " +
                                                        "WHERE b_id=@b_id", Conn);
                Comando.Parameters.AddWithValue("b_id", objBanner.b_id);
                Comando.ExecuteScalar();
                return "OK";
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            } finally {
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Looks up one banner by id and returns it, or null both when no row matches and when an
        /// error occurs, so a null result does not say which happened.
        /// </summary>
        public static CL_Banner buscaBanner(int id, string con) {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;
            sql = "SELECT * FROM banner WHERE b_id=@id";
            NpgsqlCommand SqlComando = new NpgsqlCommand(sql, Conn);
            // The parameter name "id" has to match the @id placeholder in the query, or the
            // command fails and the method returns null.
            SqlComando.Parameters.AddWithValue("id", id);
            try {
                Conn.Open();
                NpgsqlDataReader Dados = SqlComando.ExecuteReader();
                if (Dados.HasRows) {
                    if (Dados.Read()) {
                        // The object is built while the reader is still open. The finally block
                        // then closes the connection after the return value is ready.
                        return new CL_Banner(Dados);
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            } catch (Exception ex) {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            } finally {
                if (Conn.State == ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
    }
}
