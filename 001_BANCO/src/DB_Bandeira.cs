/*
 * Reads and writes rows of the bandeira table using the same per-call pattern as DB_Bancos: each
 * static method rebuilds the inherited CONEXAO from con, replaces the shared static Conn, runs one
 * parameterised command and closes Conn in finally. Errors go to DB_Funcoes.gravaErro. After an
 * error, lookups return null or 0 and writes return the exception text instead of "OK". Rows are
 * keyed by b_id: the insert leaves it to the table, while update and delete take it from the
 * CL_Bandeira passed in.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Bandeira : Conexao
    {
        /// <summary>
        /// This property is separate from DB_Bancos.Conn, but both classes rewrite the same
        /// inherited CONEXAO before opening a connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_Bandeira> listar(string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The b_id>=0 condition gives the optional tipo filter a WHERE to append to with AND.
            string script = "SELECT * FROM bandeira WHERE b_id>=0";

            if (tipo != "TODOS") script = script + " AND b_tipo=@tipo";
            
            script = script + " ORDER BY b_nome";

            List<CL_Bandeira> list = new List<CL_Bandeira>();

            NpgsqlCommand cmd = new NpgsqlCommand(script, Conn);
            cmd.Parameters.AddWithValue("tipo", tipo);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                        list.Add(new CL_Bandeira(dr));

                    dr.Close();
                    return list;
                }
                else return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Returns the highest b_id plus one, so a highest id of 12 gives 13. An empty table gives
        /// 1, and a failed query gives 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT b_id FROM bandeira ORDER BY b_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return Convert.ToInt32(dr["b_id"]) + 1;
                    else return 0;
                }
                else return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Looks up a single row by its b_id. Returns null both when no row has that id and when
        /// the query fails, so the two cases look the same to the caller.
        /// </summary>
        public static CL_Bandeira buscaBandeira(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM bandeira WHERE b_id=@b_id", Conn);
            cmd.Parameters.AddWithValue("b_id", id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Bandeira(dr);
                    }
                    else return null;
                }
                else return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// b_id is not in the column list, so the new row's id comes from the table and any b_id
        /// set on objBandeira is ignored.
        /// </summary>
        public static string gravaBandeira(CL_Bandeira objBandeira, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bandeira (b_nome, b_tipo, b_taxa, b_ctacre, b_ctadeb, b_codsef) VALUES (" +
                    "@b_nome, @b_tipo, @b_taxa, @b_ctacre, @b_ctadeb, @b_codsef)", Conn);

                cmd.Parameters.AddWithValue("b_nome", objBandeira.b_nome);
                cmd.Parameters.AddWithValue("b_tipo", objBandeira.b_tipo);
                cmd.Parameters.AddWithValue("b_taxa", objBandeira.b_taxa);
                cmd.Parameters.AddWithValue("b_ctacre", objBandeira.b_ctacre);
                cmd.Parameters.AddWithValue("b_ctadeb", objBandeira.b_ctadeb);
                cmd.Parameters.AddWithValue("b_codsef", objBandeira.b_codsef);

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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Rewrites all six data columns of the row whose b_id is objBandeira.b_id. When no row has
        /// that id, nothing changes and "OK" is still returned.
        /// </summary>
        public static string alteraBandeira(CL_Bandeira objBandeira, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE bandeira SET b_nome=@b_nome, b_tipo=@b_tipo, b_taxa=@b_taxa, b_ctadeb=@b_ctadeb, " +
                    "b_ctacre=@b_ctacre, b_codsef=@b_codsef WHERE b_id=@b_id", Conn);

                // The parameters are added in a different order than the SQL lists them, which
                // works because Npgsql binds them by name.
                cmd.Parameters.AddWithValue("b_nome", objBandeira.b_nome);
                cmd.Parameters.AddWithValue("b_tipo", objBandeira.b_tipo);
                cmd.Parameters.AddWithValue("b_taxa", objBandeira.b_taxa);
                cmd.Parameters.AddWithValue("b_ctadeb", objBandeira.b_ctadeb);
                cmd.Parameters.AddWithValue("b_ctacre", objBandeira.b_ctacre);
                cmd.Parameters.AddWithValue("b_id", objBandeira.b_id);
                cmd.Parameters.AddWithValue("b_codsef", objBandeira.b_codsef);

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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Deletes using only objBandeira.b_id. An id with no matching row deletes nothing and
        /// still returns "OK".
        /// </summary>
        public static string excluiBandeira(CL_Bandeira objBandeira, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM bandeira WHERE b_id=@b_id", Conn);
                cmd.Parameters.AddWithValue("b_id", objBandeira.b_id);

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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
