/*
 * Reads and writes the centro_custos table on PostgreSQL through Npgsql: it lists rows, looks one
 * up by id, inserts, updates, deletes and computes the next id. Every method first rebuilds the
 * inherited CONEXAO string from the con argument via DB_Funcoes.DesmontaConexao and montaDAO. It
 * then opens a fresh connection stored in the shared static Conn and closes it in finally. Reads
 * join demo_ccusto on d_id=c_dre and hand each row to the CL_Centrocustos reader constructor.
 * Failures are logged with DB_Funcoes.gravaErro and turned into return values rather than thrown,
 * so callers must check for null, 0 or a string other than "OK".
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;
using Npgsql;
using System;

namespace BANCO
{
    public class DB_Centrocustos : Conexao
    {
        /// <summary>
        /// Static, so it holds whichever connection the most recent call created; each method
        /// replaces it before use.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns cost centers ordered by c_nome. A tipo of exactly "DRE" adds the c_dre filter,
        /// and any other value lists every row. No matching rows gives an empty list, while an
        /// exception gives null.
        /// </summary>
        public static List<CL_Centrocustos> listar(String con, String tipo)
        {
            DB_Funcoes.DesmontaConexao(con);
            // Order matters: DesmontaConexao must run on con before montaDAO builds the string the
            // new connection uses.
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // c_id>=0 is a WHERE clause that is always present, so the DRE branch can append its
            // condition with AND.
            string COMANDO = "SELECT * FROM centro_custos LEFT JOIN demo_ccusto on d_id=c_dre WHERE c_id>=0";

            if (tipo == "DRE")
            {
                // Keeps only rows that have a c_dre value before the shared ORDER BY is added.
                COMANDO += " AND (c_dre IS NOT NULL OR c_dre>0)";
                COMANDO += " ORDER BY c_nome";
            }
            else
            {
                COMANDO += " ORDER BY c_nome";
            }
            List<CL_Centrocustos> lista = new List<CL_Centrocustos>();
            NpgsqlCommand cmd = new NpgsqlCommand(COMANDO, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader;
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each row is mapped by the CL_Centrocustos constructor at the reader's
                        // current position, including the joined demo_ccusto columns.
                        lista.Add(new CL_Centrocustos(reader));
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Null signals failure, distinct from the empty list returned when no rows match.
                return null;
            }
            finally
            {
                // The finally block runs on every exit path, including the returns inside try, so
                // the connection is released after the reader has been consumed.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by c_id only, and the other fields of objCentrocustos are ignored. It returns
        /// "OK" even when no row matched, since the affected count isn't checked. On error it
        /// returns the full exception text.
        /// </summary>
        public static string excluiCentrocustos(CL_Centrocustos objCentrocustos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM centro_custos " +
                "WHERE c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_id", objCentrocustos.c_id);
                // The ExecuteScalar result is discarded; only whether it throws decides the return
                // value.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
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
        /// Overwrites c_nome, c_dre and c_despesa of the row whose c_id matches
        /// objCentrocustos.c_id; c_id itself isn't changed. It uses the same "OK" or exception-text
        /// convention as the delete.
        /// </summary>
        public static string alteraCentrocustos(CL_Centrocustos objCentrocustos, string con)
        {  
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmdupdate = new NpgsqlCommand("UPDATE centro_custos SET " +
                "c_nome=@c_nome, c_dre=@c_dre, c_despesa=@c_despesa " +
                "WHERE c_id=@c_id", Conn);
                cmdupdate.Parameters.AddWithValue("c_id", objCentrocustos.c_id);
                cmdupdate.Parameters.AddWithValue("c_nome",  objCentrocustos.c_nome);
                cmdupdate.Parameters.AddWithValue("c_dre",  objCentrocustos.c_dre);
                cmdupdate.Parameters.AddWithValue("c_despesa",  objCentrocustos.c_despesa);
                cmdupdate.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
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
        /// Inserts with an explicit c_id, so the caller must supply one, such as the value buscaCod
        /// returns. If the database rejects the row, the exception text is returned instead of
        /// "OK".
        /// </summary>
        public static string cadastraCentrocustos(CL_Centrocustos objCentrocustos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmdinsert = new NpgsqlCommand("INSERT INTO centro_custos " +
                    "(c_id, c_nome, c_dre, c_despesa) " +
                    "VALUES (@c_id, @c_nome, @c_dre, @c_despesa)", Conn);
                cmdinsert.Parameters.AddWithValue("c_id", objCentrocustos.c_id);
                cmdinsert.Parameters.AddWithValue("c_nome",  objCentrocustos.c_nome);
                cmdinsert.Parameters.AddWithValue("c_dre",  objCentrocustos.c_dre);
                cmdinsert.Parameters.AddWithValue("c_despesa",  objCentrocustos.c_despesa);
                cmdinsert.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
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
        /// Returns the first row matching id, or null when none matches or on error. The object is
        /// built from the reader before finally closes the connection.
        /// </summary>
        public static CL_Centrocustos buscaCentrocustos(int id,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM centro_custos LEFT JOIN demo_ccusto on d_id=c_dre WHERE c_id=@c_id", Conn);
            cmd.Parameters.AddWithValue("c_id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = null;
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_Centrocustos(reader);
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        /// Gives the next id as the highest c_id plus one, so if the largest is 41 it returns 42.
        /// An empty table returns 1, and an exception returns 0, so 0 means failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // The LEFT JOIN keeps every centro_custos row, so it doesn't change which c_id comes
            // first in descending order.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT c_id FROM centro_custos LEFT JOIN demo_ccusto on d_id=c_dre ORDER BY c_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader reader = null;
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return Convert.ToInt32(reader["c_id"]) + 1;
                    }
                    else
                    {
                        // Reached only if HasRows is true but Read returns false; this case also
                        // yields 0.
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
    }
}
