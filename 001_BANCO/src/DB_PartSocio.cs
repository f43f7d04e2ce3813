/*
 * Reads and writes rows of the part_socio table in PostgreSQL through Npgsql: one method finds the
 * next id, one lists the rows of one client, and three insert, update or delete a single row. Each
 * method first calls DB_Funcoes.DesmontaConexao with the given string, then builds the connection
 * string with montaDAO from the inherited CONEXAO field, and only then creates a new connection in
 * the shared static Conn, which each call overwrites. Errors are passed to DB_Funcoes.gravaErro
 * and turned into return values rather than thrown, and every finally block closes Conn if it was
 * left open.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    public class DB_PartSocio : Conexao
    {
        /// <summary>
        /// Shared by all static methods of this class; each call replaces it with a fresh
        /// connection before use.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the highest p_id plus one, so a table whose top id is 41 yields 42; an empty
        /// table yields 1, and a failure yields 0, so callers cannot tell an error from a normal
        /// result by sign alone.
        /// </summary>
        public static int buscaCodigoPartSocio(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            // CONEXAO must be rebuilt after DesmontaConexao has run, since the connection below is
            // created from its new value.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Sorting descending with limit 1 returns only the largest id, not a count of rows.
            string SQL = @"SELECT p_id FROM part_socio ORDER BY p_id DESC limit 1";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Reached only when HasRows is true, so Read normally succeeds; the else
                    // branch returning 0 covers a read that finds nothing.
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["p_id"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // Checking the state first lets this run even when Open itself threw.
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }


        }
        /// <summary>
        /// Returns the partners whose p_clicod equals the given code, sorted by p_nome; no matching
        /// rows give an empty list, while an exception gives null, so callers must check for both.
        /// </summary>
        public static List<CL_PartSocio> listar(int p_clicod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = @"SELECT * FROM part_socio WHERE p_clicod=@codigo order by p_nome";
            List<CL_PartSocio> lista = new List<CL_PartSocio>();
            CL_PartSocio objPartSocio;
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // Passing the code as a parameter keeps the value out of the SQL text.
            cmd.Parameters.AddWithValue("codigo", p_clicod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is turned into an object by the CL_PartSocio constructor that
                        // takes the reader.
                        objPartSocio = new CL_PartSocio(dr);
                        lista.Add(objPartSocio);
                    }
                    dr.Close();
                    return lista;
                }
                else
                    return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Inserts one partner from the object's fields and returns "OK" on success or the full
        /// exception text on failure, so callers compare the result to "OK".
        /// </summary>
        public static string cadPartSocio(CL_PartSocio objPartSocio, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // The column list has no p_id, so the row's id is not taken from the object.
                string SQL = @"INSERT INTO part_socio (p_clicod, p_nome, p_cpf, p_obs, p_data, p_tipo, p_rg, p_orgaorg, p_dtnasc, p_telefone, 
                p_dtemisrg, p_email, p_ende)VALUES (@p_clicod, @p_nome, @p_cpf, @p_obs, @p_data, @p_tipo, @p_rg, @p_orgaorg, @p_dtnasc, @p_telefone, 
                @p_dtemisrg, @p_email, @p_ende)";

                NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
                cmd.Parameters.AddWithValue("p_clicod", objPartSocio.p_clicod);
                cmd.Parameters.AddWithValue("p_nome", objPartSocio.p_nome);
                cmd.Parameters.AddWithValue("p_cpf", objPartSocio.p_cpf);
                cmd.Parameters.AddWithValue("p_obs", objPartSocio.p_obs);
                cmd.Parameters.AddWithValue("p_data", objPartSocio.p_data);
                cmd.Parameters.AddWithValue("p_tipo", objPartSocio.p_tipo);
                cmd.Parameters.AddWithValue("p_rg", objPartSocio.p_rg);
                cmd.Parameters.AddWithValue("p_orgaorg", objPartSocio.p_orgaorg);
                cmd.Parameters.AddWithValue("p_dtnasc", objPartSocio.p_dtnasc);
                cmd.Parameters.AddWithValue("p_telefone", objPartSocio.p_telefone);
                cmd.Parameters.AddWithValue("p_dtemisrg", objPartSocio.p_dtemisrg);
                cmd.Parameters.AddWithValue("p_email", objPartSocio.p_email);
                cmd.Parameters.AddWithValue("p_ende", objPartSocio.p_ende);
                Conn.Open();
                // ExecuteScalar is used only to run the statement; its result is discarded.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Updates the row whose p_id matches the object; p_clicod and p_data are not in the SET
        /// list, so they keep their stored values. Returns "OK" or the exception text.
        /// </summary>
        public static string alteraPartSocio(CL_PartSocio objPartSocio, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                string SQL = "UPDATE part_socio SET p_nome=@p_nome, p_cpf=@p_cpf, p_obs=@p_obs, p_tipo=@p_tipo, p_rg=@p_rg, p_orgaorg=@p_orgaorg, p_dtnasc=@p_dtnasc, "
                + "p_telefone=@p_telefone, p_dtemisrg=@p_dtemisrg, p_email=@p_email, p_ende=@p_ende "
                + "WHERE p_id=@p_id";

                NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
                cmd.Parameters.AddWithValue("p_nome", objPartSocio.p_nome);
                cmd.Parameters.AddWithValue("p_cpf", objPartSocio.p_cpf);
                cmd.Parameters.AddWithValue("p_obs", objPartSocio.p_obs);
                cmd.Parameters.AddWithValue("p_tipo", objPartSocio.p_tipo);
                // Npgsql matches parameters by name, so adding p_id out of the SQL order still
                // binds it to the WHERE clause.
                cmd.Parameters.AddWithValue("p_id", objPartSocio.p_id);
                cmd.Parameters.AddWithValue("p_rg", objPartSocio.p_rg);
                cmd.Parameters.AddWithValue("p_orgaorg", objPartSocio.p_orgaorg);
                cmd.Parameters.AddWithValue("p_dtnasc", objPartSocio.p_dtnasc);
                cmd.Parameters.AddWithValue("p_telefone", objPartSocio.p_telefone);
                cmd.Parameters.AddWithValue("p_dtemisrg", objPartSocio.p_dtemisrg);
                cmd.Parameters.AddWithValue("p_email", objPartSocio.p_email);
                cmd.Parameters.AddWithValue("p_ende", objPartSocio.p_ende);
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Deletes by p_id only; the other fields of the object are ignored. A p_id that matches no
        /// row still returns "OK".
        /// </summary>
        public static string excluiPartSocio(CL_PartSocio objPartSocio, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                string SQL = "DELETE FROM part_socio WHERE p_id=@p_id";
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
                cmd.Parameters.AddWithValue("p_id", objPartSocio.p_id);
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

    }


}
