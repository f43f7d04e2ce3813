/*
 * Provides static read, insert, update and delete access to the moldes table in PostgreSQL through
 * Npgsql, turning each row into a CL_Moldes object. Every method passes its con string to
 * DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with Conexao.montaDAO, and stores a new
 * NpgsqlConnection in the shared static Conn, which it opens and closes within the same call.
 * Errors are written through DB_Funcoes.gravaErro and come back as return values, not exceptions:
 * null for the lookups, the exception text for the writes, and 0 for buscaid. IncluiMoldes writes
 * the m_id carried by its argument, and buscaid computes the next value after the current maximum.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// All members are static, so the class is used without instances; the state kept between calls
    /// is Conn and the static Conexao.CONEXAO string.
    /// </summary>
    public class DB_Moldes : Conexao
    {
        /// <summary>
        /// Replaced at the start of every method, so it only refers to the connection of the most
        /// recent call; each finally block reads it to close that connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_Moldes> listar(string nome, string con)
        {
            // montaDAO receives CONEXAO as it stands after DesmontaConexao has run, and its result
            // replaces CONEXAO before the connection is built; every method repeats these three
            // steps in this order.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string ssql = "SELECT * FROM moldes ";
            // An empty nome lists every mold; any other value, null included, adds the filter,
            // because null does not equal the empty string.
            if (nome != "")
            {
                ssql = ssql + " WHERE m_descri LIKE @m_descri";
            }
            ssql = ssql + " ORDER BY m_descri";
            NpgsqlCommand cmd = new NpgsqlCommand(ssql, Conn);
            if (nome != "")
            {
                // The wildcards make this a substring match: nome "ab" becomes "%ab%" and matches
                // "xaby". PostgreSQL LIKE is case-sensitive, and a null nome concatenates as
                // empty, giving "%%".
                cmd.Parameters.AddWithValue("m_descri", "%" + nome + "%");
            }
            NpgsqlDataReader reader;
            List<CL_Moldes> lista = new List<CL_Moldes>();

            try
            {
                Conn.Open();
                reader = cmd.ExecuteReader();
                // With no matching rows the empty list is returned, so callers can tell "nothing
                // found" (empty list) from a failure (null).
                if (reader.HasRows == true)
                {

                    while (reader.Read())
                    {
                        lista.Add(new CL_Moldes (reader));
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Null here means the query or connection failed; the details are only in what
                // gravaErro recorded.
                return null;
            }
            finally
            {
                // Runs after every return path, including the returns inside try, so the
                // connection is closed whether the query succeeded or failed.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Looks up a mold by m_cod and returns the first row read, or null when none matches or an
        /// error occurs; nothing here makes m_cod unique, so with several matches the database
        /// decides which comes first.
        /// </summary>
        public static CL_Moldes buscaCodMoldes(int cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM moldes WHERE m_cod=@m_cod", Conn);
            cmd.Parameters.AddWithValue("m_cod", cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows == true)
                {
                    if (reader.Read())
                    {
                        return new CL_Moldes(reader);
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Records maintenance by updating only m_ultreparo and m_nrusado on the row whose m_id
        /// matches, leaving the other columns as they were.
        /// </summary>
        public static string manutencaoMoldes(CL_Moldes objMoldes, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE moldes SET m_ultreparo=@m_ultreparo, m_nrusado=@m_nrusado WHERE m_id=@m_id", Conn);
                cmd.Parameters.AddWithValue("m_id", objMoldes.m_id);
                cmd.Parameters.AddWithValue("m_ultreparo", objMoldes.m_ultreparo);
                cmd.Parameters.AddWithValue("m_nrusado", objMoldes.m_nrusado);
                // The scalar result is discarded and no affected-row count is read, so an m_id
                // matching no row still returns OK.
                cmd.ExecuteScalar();
                // Callers detect success by comparing with "OK"; any other string is the full
                // exception text.
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Same flow as buscaCodMoldes but keyed on m_id; returns null when no row has that id or
        /// on error.
        /// </summary>
        public static CL_Moldes buscaIdMoldes(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM moldes WHERE m_id=@m_id", Conn);
            cmd.Parameters.AddWithValue("m_id", id);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows == true)
                {
                    if (reader.Read())
                    {
                        return new CL_Moldes(reader);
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Deletes by m_id only, ignoring the other fields of objMoldes, and returns OK even when
        /// no row was removed.
        /// </summary>
        public static string excluiMoldes(CL_Moldes objMoldes, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM moldes WHERE m_id=@m_id ", Conn);
                cmd.Parameters.AddWithValue("m_id", objMoldes.m_id);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Overwrites every column except m_id with the values in objMoldes, using m_id to find the
        /// row, so the object must carry all current values, not only the changed ones.
        /// </summary>
        public static string alteraMoldes(CL_Moldes objMoldes, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE moldes SET m_cod=@m_cod, m_descri=@m_descri, m_datacpa=@m_datacpa, m_nrutil=@m_nrutil, m_ultuso=@m_ultuso, m_ultreparo=@m_ultreparo, m_utilizando=@m_utilizando, m_nrusado=@m_nrusado WHERE m_id=@m_id", Conn);
                // AddWithValue binds by name, so the order of these calls need not follow the
                // order of placeholders in the SQL.
                cmd.Parameters.AddWithValue("m_id", objMoldes.m_id);
                cmd.Parameters.AddWithValue("m_cod", objMoldes.m_cod);
                cmd.Parameters.AddWithValue("m_descri", objMoldes.m_descri);
                cmd.Parameters.AddWithValue("m_datacpa", objMoldes.m_datacpa);
                cmd.Parameters.AddWithValue("m_nrutil", objMoldes.m_nrutil);
                cmd.Parameters.AddWithValue("m_ultuso", objMoldes.m_ultuso);
                cmd.Parameters.AddWithValue("m_ultreparo", objMoldes.m_ultreparo);
                cmd.Parameters.AddWithValue("m_utilizando", objMoldes.m_utilizando);
                cmd.Parameters.AddWithValue("m_nrusado", objMoldes.m_nrusado);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Inserts one row with all nine columns taken from objMoldes, m_id included, so the caller
        /// must supply a key, for example from buscaid.
        /// </summary>
        public static string IncluiMoldes(CL_Moldes objMoldes, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO moldes (m_id, m_cod, m_descri, m_datacpa, m_nrutil, m_ultuso, m_ultreparo, m_utilizando, m_nrusado) VALUES (@m_id, @m_cod, @m_descri, @m_datacpa, @m_nrutil, @m_ultuso, @m_ultreparo, @m_utilizando, @m_nrusado)", Conn);
                cmd.Parameters.AddWithValue("m_id", objMoldes.m_id);
                cmd.Parameters.AddWithValue("m_cod", objMoldes.m_cod);
                cmd.Parameters.AddWithValue("m_descri", objMoldes.m_descri);
                cmd.Parameters.AddWithValue("m_datacpa", objMoldes.m_datacpa);
                cmd.Parameters.AddWithValue("m_nrutil", objMoldes.m_nrutil);
                cmd.Parameters.AddWithValue("m_ultuso", objMoldes.m_ultuso);
                cmd.Parameters.AddWithValue("m_ultreparo", objMoldes.m_ultreparo);
                cmd.Parameters.AddWithValue("m_utilizando", objMoldes.m_utilizando);
                cmd.Parameters.AddWithValue("m_nrusado", objMoldes.m_nrusado);
                // Any error raised by the insert is logged and returned as its text instead of OK.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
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
        /// Derives the next m_id by reading the largest existing one and adding one; the connection
        /// setup sits inside try here, so a failure there also yields 0.
        /// </summary>
        public static int buscaid(string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // Descending order with LIMIT 1 returns only the row with the highest m_id.
                NpgsqlCommand cmd = new NpgsqlCommand("SELECT m_id FROM moldes ORDER BY m_id DESC LIMIT 1", Conn);
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows == true)
                {
                    if (reader.Read())
                    {
                        // Example: if the highest m_id is 41 the result is 42. A NULL m_id, which
                        // PostgreSQL sorts first under DESC, yields 0.
                        return reader["m_id"] is DBNull ? 0 : Convert.ToInt32(reader["m_id"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // No rows means an empty table, so numbering starts at 1.
                    return 1;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // 0 on error is also what a NULL m_id produces, so the value alone does not tell a
                // caller which of the two happened.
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
    }
}
