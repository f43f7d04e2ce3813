/*
 * Provides lookup, listing, next-code calculation, insert, update and delete for the contas table.
 * Each method follows the same sequence: pass con to DB_Funcoes.DesmontaConexao, rebuild the
 * shared Conexao.CONEXAO through montaDAO, open a new connection kept in the static Conn, run one
 * parameterized command, and close Conn in finally if it is open. Errors are logged through
 * DB_Funcoes.gravaErro; lookups then return null or 0, and writes return the exception text
 * instead of "OK". New rows take their code from the caller, and buscaCodigo can compute that code
 * before cadastraContas inserts.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CLASSE;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Contas : Conexao
    {
        /// <summary>
        /// Static, so it refers to the connection opened by the most recent call of any method
        /// here.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Looks up one account by its code. It returns the filled CL_Contas when a row matches,
        /// and null when no row matches or an error is caught. It returns an empty CL_Contas only
        /// when HasRows is true but the first Read fails.
        /// </summary>
        public static CL_Contas buscaContas(string con_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM contas WHERE con_cod=@con_cod", Conn);
                // A null, "0" or blank code binds DBNull. In SQL, con_cod = NULL is never true, so
                // the query finds no row and the method returns null. A non-numeric code such as
                // "12a" makes Convert.ToInt32 throw; the catch logs it and returns null.
                if (con_cod == null || con_cod == "0" || con_cod.Trim() == "")
                {
                    Cmd.Parameters.AddWithValue("con_cod", DBNull.Value);
                }
                else
                {
                    Cmd.Parameters.AddWithValue("con_cod", Convert.ToInt32(con_cod));
                }
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_Contas(reader);
                    }
                    else
                    {
                        return new CL_Contas();
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Proposes the next account code as the highest con_cod plus one. With codes 3, 7 and 41
        /// it returns 42, and with an empty table it returns 1. It returns 0 when the first Read
        /// fails or an error is caught.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT con_cod FROM contas ORDER BY con_cod DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return Convert.ToInt32(reader["con_cod"]) + 1;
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
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns all accounts, or only those whose con_nome contains pesq. An empty list means
        /// nothing matched, while null means an error was caught.
        /// </summary>
        public static List<CL_Contas> listar(string pesq, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQL = "SELECT * FROM contas ";
            // Only the exact empty string skips the filter. A null pesq takes the filter branch
            // and binds "%%", because string concatenation treats null as empty, and "%%" matches
            // every non-null con_nome.
            if (pesq != "")
            {
                strSQL = strSQL + "where con_nome LIKE @pesq";
            }
            List<CL_Contas> LISTA = new List<CL_Contas>();
            NpgsqlCommand Cmd = new NpgsqlCommand(strSQL, Conn);
            if (pesq != "")
            {
                // Wrapping pesq in % signs makes LIKE a substring match, so "ban" becomes "%ban%".
                // PostgreSQL LIKE is case-sensitive, so "Ban" does not match "banco".
                Cmd.Parameters.AddWithValue("pesq", "%" + pesq + "%");
            }
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = Cmd.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        LISTA.Add(new CL_Contas(reader));
                    }
                    reader.Close();
                    return LISTA;
                }
                else
                {
                    return LISTA;
                }
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row whose con_cod equals objContas.con_cod. It returns "OK" even when no row
        /// has that code, or the exception text on failure.
        /// </summary>
        public static string excluiContas(CL_Contas objContas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Cmd = new NpgsqlCommand("DELETE FROM contas WHERE con_cod=@con_cod", Conn);
            Cmd.Parameters.AddWithValue("con_cod", objContas.con_cod);
            try
            {
                Conn.Open();
                Cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return MsgErro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites con_nome, con_ctadeb, con_ctacre and con_vlrmax of the row matching
        /// objContas.con_cod. It returns "OK" or the exception text, and a code that matches no row
        /// still gives "OK".
        /// </summary>
        public static string alteraContas(CL_Contas objContas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE contas SET con_nome=@con_nome, con_ctadeb=@con_ctadeb, con_ctacre=@con_ctacre, con_vlrmax=@con_vlrmax WHERE con_cod=@con_cod", Conn);
                // Parameters are bound by name, so the order of these calls does not need to
                // follow the placeholders in the SQL text.
                Cmd.Parameters.AddWithValue("con_nome", objContas.con_nome);
                Cmd.Parameters.AddWithValue("con_cod", objContas.con_cod);
                Cmd.Parameters.AddWithValue("con_vlrmax", objContas.con_vlrmax);
                Cmd.Parameters.AddWithValue("con_ctadeb", objContas.con_ctadeb);
                Cmd.Parameters.AddWithValue("con_ctacre", objContas.con_ctacre);
                Cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return MsgErro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts objContas with the code it already carries and returns "OK" or the exception
        /// text. No code is generated here, so con_cod must be set beforehand, for example from
        /// buscaCodigo.
        /// </summary>
        public static string cadastraContas(CL_Contas objContas, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand Cmd = new NpgsqlCommand("INSERT INTO contas (con_cod, con_nome, con_ctadeb, con_ctacre, con_vlrmax) VALUES (@con_cod, @con_nome, @con_ctadeb, @con_ctacre, @con_vlrmax)", Conn);
                Cmd.Parameters.AddWithValue("con_cod", objContas.con_cod);
                Cmd.Parameters.AddWithValue("con_nome", objContas.con_nome);
                Cmd.Parameters.AddWithValue("con_vlrmax", objContas.con_vlrmax);
                Cmd.Parameters.AddWithValue("con_ctadeb", objContas.con_ctadeb);
                Cmd.Parameters.AddWithValue("con_ctacre", objContas.con_ctacre);
                Cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception MsgErro)
            {
                DB_Funcoes.gravaErro(MsgErro.ToString());
                return MsgErro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
