/*
 * Reads and writes the safra table in PostgreSQL with the same per-call pattern as DB_Rota. Each
 * method rebuilds CONEXAO from the con string, stores a new NpgsqlConnection in the static Conn,
 * runs one command and closes Conn in finally. Every catch logs through DB_Funcoes.gravaErro.
 * Lookups then return null or 0, and writes return "OK" on success or the exception text on
 * failure.
 */
#region Using directives

using System;
using System.Collections.Generic;

using CLASSE;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using BANCO;

#endregion

namespace BANCO {
    public class DB_Safra : Conexao {
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns all safras ordered by s_id, each built by the CL_Safra(Reader) constructor. An
        /// empty table gives an empty list and an exception gives null.
        /// </summary>
        public static List<CL_Safra> listar(string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            String SQL = "SELECT * FROM safra ORDER BY s_id";
            List<CL_Safra> objListaSafra = new List<CL_Safra>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows == true) {
                    while (Reader.Read()) {
                        objListaSafra.Add(new CL_Safra(Reader));
                    }
                    Reader.Close();
                    return objListaSafra;
                } else {
                    return objListaSafra;
                }
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Returns the next s_id, the highest plus one, so 7 gives 8; an empty table gives 1.
        /// </summary>
        public static int buscaCodigo(string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT s_id FROM safra ORDER BY s_id DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if(Reader.HasRows){
                    if (Reader.Read()) {
                        // Unlike DB_Rota.buscaCod, a NULL is tested here and gives 0 instead of
                        // throwing. Since PostgreSQL sorts NULLs first in DESC order, any NULL
                        // s_id in the table makes this return 0.
                        return Reader["s_id"] is System.DBNull ? 0 : Convert.ToInt32(Reader["s_id"])+1;
                    }
                    return 0;
                }
                return 1;
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Fetches one safra by s_id. Not found and error both return null, so callers can't tell
        /// them apart.
        /// </summary>
        public static CL_Safra buscaSafra(int s_id, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT * FROM safra WHERE s_id=@s_id";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("s_id", s_id);
            try {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows) {
                    if (Reader.Read()) {
                        // Built field by field instead of with the CL_Safra(Reader) constructor: a
                        // NULL s_id becomes 0, and s_descricao is trimmed, becoming "" if NULL
                        // because DBNull.ToString() returns an empty string.
                        return new CL_Safra() { s_id = Reader["s_id"] is System.DBNull ? 0 : Convert.ToInt32(Reader["s_id"]), s_descricao = Reader["s_descricao"].ToString().Trim() };
                    }
                    return null;
                } 
                return null;
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Inserts a safra with only s_descricao; s_id is not sent. Returns "OK", or the exception
        /// text after logging it.
        /// </summary>
        public static string cadastraSafra(CL_Safra objSafra, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                var cmd = new NpgsqlCommand("INSERT INTO safra (s_descricao) VALUES (@s_descricao)", Conn);
                cmd.Parameters.AddWithValue("s_descricao", objSafra.s_descricao);
                // The command was built on the closed connection; it only has to be open before
                // ExecuteScalar runs.
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Updates s_descricao on the row matching objSafra.s_id. The affected count is not
        /// checked, so a missing s_id still returns "OK".
        /// </summary>
        public static string alteraSafra(CL_Safra objSafra, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try {
                var cmd = new NpgsqlCommand("UPDATE safra SET s_descricao=@s_descricao WHERE s_id=@s_id", Conn);
                cmd.Parameters.AddWithValue("s_descricao", objSafra.s_descricao);
                cmd.Parameters.AddWithValue("s_id", objSafra.s_id);
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
        /// <summary>
        /// Deletes the row matching objSafra.s_id and ignores the other fields; as with
        /// alteraSafra, "OK" does not mean a row was removed.
        /// </summary>
        public static string excluiSafra(CL_Safra objSafra, string con) {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "DELETE FROM safra WHERE s_id=@s_id";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("s_id", objSafra.s_id);
            try {
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            } catch (Exception erro) {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            } finally {
                // Verifica se a conexão esta aberta.. se sim.. fechar...
                if (Conn.State == System.Data.ConnectionState.Open) {
                    Conn.Close();
                }
            }
        }
    }
}
