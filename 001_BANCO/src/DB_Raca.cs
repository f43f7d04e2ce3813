/*
 * Reads and writes rows of the racas table in PostgreSQL through Npgsql: a filtered and optionally
 * paged listing, a lookup by r_id, a next-code helper, and insert, delete and update. Every method
 * follows the same sequence. It calls DB_Funcoes.DesmontaConexao with con, passes the CONEXAO
 * string through montaDAO and stores the result back, builds a new connection into the shared
 * static Conn, runs one command and closes the connection in finally. Failures are logged through
 * DB_Funcoes.gravaErro and become null, 0 or the exception text instead of being thrown.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Derives from Conexao to reach CONEXAO and montaDAO; every member is static, so callers never
    /// create an instance.
    /// </summary>
    public class DB_Raca :Conexao
    {
        /// <summary>
        /// Shared by all methods and replaced at the start of each call, so it refers to the
        /// connection of the most recent call; each finally block closes whatever Conn holds at
        /// that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the matching races ordered by name, an empty list when nothing matches, or null
        /// when any step throws. An empty nome or tipo turns that filter off, and limit of zero or
        /// less returns every row and ignores offset.
        /// </summary>
        public static List<CL_Raca> listar(string tipo, string nome, int limit, int offset, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The r_id>=0 condition gives the filters below a WHERE clause to follow, so each one
            // can be appended with AND on its own.
            var sql = "SELECT * FROM racas WHERE r_id>=0";

            // Name matching is a substring match because nome is wrapped in % further down: "ab"
            // becomes "%ab%". A null nome also passes this test and becomes "%%". PostgreSQL LIKE
            // is case-sensitive.
            if(nome !="")
            {
                sql += " AND r_nome LIKE @r_nome";
            }

            // Unlike the name filter, tipo must match exactly.
            if(tipo != "")
            {
                sql += " AND r_tipo=@r_tipo";
            }



            // Ordering comes before LIMIT and OFFSET so that each page is a slice of the
            // name-sorted result.
            sql += " ORDER BY r_nome";

            //Limit
            if (limit > 0)
            {
                // The ints are concatenated into the text. For example, limit 20 and offset 40
                // append " LIMIT 20 OFFSET 40", which is the third page of 20.
                sql += " LIMIT " + limit + " OFFSET " + offset;
            }

            var lista = new List<CL_Raca>();

            var command = new NpgsqlCommand(sql, Conn);

            // Both parameters are added whether or not their filter was appended to sql above.
            command.Parameters.AddWithValue("r_tipo", tipo);
            command.Parameters.AddWithValue("r_nome", "%" + nome + "%");

            try
            {
                Conn.Open();
                var rdr = command.ExecuteReader();
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        // CL_Raca builds each item from the reader's current row.
                        lista.Add(new CL_Raca(rdr));
                    }
                    rdr.Close();
                    return lista;
                }

                return lista;
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // Returning null here, against an empty list for no matches, lets callers tell a
                // failure from an empty result.
                return null;
            }
            finally
            {
                // This runs after the returns in try and catch too, so an opened connection is
                // closed on every path.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Returns the race with the given r_id, or null both when no row matches and when the
        /// query fails; only the gravaErro log tells the two apart.
        /// </summary>
        public static CL_Raca buscaRaca(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            var command = new NpgsqlCommand("SELECT * FROM racas WHERE r_id=@r_id", Conn);

            command.Parameters.AddWithValue("r_id", id);

            try
            {
                Conn.Open();
                var rdr = command.ExecuteReader();
                if(rdr.HasRows)
                {
                    if(rdr.Read())
                    {
                        return new CL_Raca(rdr);
                    }
                    return null;
                }
                return null;
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Computes the next race code as the highest r_id plus one. Traced: a highest r_id of 41
        /// returns 42, an empty table returns 1, and a null r_id or an exception returns 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Descending order with LIMIT 1 yields only the largest r_id.
            var command = new NpgsqlCommand("SELECT r_id FROM racas ORDER BY r_id DESC LIMIT 1", Conn);
            
            try
            {
                Conn.Open();
                var rdr = command.ExecuteReader();
                if (rdr.HasRows)
                {
                    if (rdr.Read())
                    {
                        if (rdr["r_id"] is DBNull)
                        {
                            return 0;
                        }
                        else
                        {
                            return Convert.ToInt32(rdr["r_id"]) + 1;
                        }
                    }
                    return 0;
                }
                // Reached when the query returns no rows, so numbering starts at 1.
                return 1;
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                // Failure gives 0, the same value as the null case above.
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

        /// <summary>
        /// Inserts a race from r_nome and r_tipo. Returns "OK" on success or the full exception
        /// text on failure, so that string is the only success signal for callers.
        /// </summary>
        public static string cadastrarRaca(CL_Raca objRaca, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // r_id is not supplied, so the stored value comes from the column's default in the
                // table and objRaca.r_id is ignored.
                var sql = "INSERT INTO racas (r_nome, r_tipo) VALUES (@r_nome, @r_tipo)";

                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);

                command.Parameters.AddWithValue("r_nome", objRaca.r_nome);
                command.Parameters.AddWithValue("r_tipo", objRaca.r_tipo);

                Conn.Open();
                // ExecuteScalar is used only to run the statement; its return value is discarded.
                command.ExecuteScalar();
                return "OK";
            }
            catch(Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return er.ToString();
            }
            finally
            {
                if(Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by objRaca.r_id alone; the other fields of objRaca are not read. An id that
        /// matches no row still returns "OK", since the affected row count is not read.
        /// </summary>
        public static string excluirRaca(CL_Raca objRaca, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                var sql = "DELETE FROM racas WHERE r_id=@r_id";

                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);

                command.Parameters.AddWithValue("r_id", objRaca.r_id);

                Conn.Open();
                command.ExecuteScalar();
                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return er.ToString();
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
        /// Overwrites r_nome and r_tipo of the row whose r_id equals objRaca.r_id. Like
        /// excluirRaca, it returns "OK" even when no row matched.
        /// </summary>
        public static string alterarRaca(CL_Raca objRaca, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                var sql = "UPDATE racas SET r_nome=@r_nome, r_tipo=@r_tipo WHERE r_id=@r_id";

                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);

                command.Parameters.AddWithValue("r_nome", objRaca.r_nome);
                command.Parameters.AddWithValue("r_tipo", objRaca.r_tipo);
                command.Parameters.AddWithValue("r_id", objRaca.r_id);

                Conn.Open();
                command.ExecuteScalar();
                return "OK";
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return er.ToString();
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
