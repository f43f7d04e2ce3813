/*
 * Reads and writes rows of the veiculo_transporte table in PostgreSQL through Npgsql, joining each
 * vehicle to its owner in particip for the read queries. Every method first runs
 * DB_Funcoes.DesmontaConexao on the caller's connection text, then stores montaDAO's result back
 * into the inherited CONEXAO, and only then builds a fresh connection in the shared static Conn.
 * Each call opens, uses and closes its own connection in a finally block. Errors are written
 * through DB_Funcoes.gravaErro and never rethrown from inside the try: readers turn them into null
 * or 0, and writers return the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Windows.Forms;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Holds no per-instance data; the methods are static and reach the inherited static CONEXAO
    /// and the static Conn below.
    /// </summary>
    public class DB_VeiculoTransp : Conexao
    {
        /// <summary>
        /// Every method of this class stores its new connection here, replacing the one left by the
        /// previous call, and the finally blocks close whatever this property holds.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every vehicle that has a matching owner row, ordered by v_codigo; an empty list
        /// means no rows, while null means the query failed and the error was logged.
        /// </summary>
        public static List<CL_VeiculoTransp> listar(string con )
        {
            // DesmontaConexao must run before montaDAO so that montaDAO sees CONEXAO in the state
            // this call needs; the same two steps open every method here.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The inner join drops vehicles whose v_prop has no matching p_cod in particip, and it
            // adds the owner columns to each row for the CL_VeiculoTransp constructor.
            string strSQL = "SELECT * FROM veiculo_transporte JOIN particip ON v_prop = p_cod ORDER BY v_codigo";
            List<CL_VeiculoTransp> fil = new List<CL_VeiculoTransp>();
            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    while (Reader.Read())
                    {
                        // CL_VeiculoTransp builds itself from the current reader row, so the
                        // reader must already be positioned by Read.
                        fil.Add(new CL_VeiculoTransp(Reader));
                    }
                    Reader.Close();
                    return fil;
                }
                return fil;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Callers get null rather than an empty list here, so they can tell a failed query
                // from an empty table.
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
        /// Computes the next vehicle code as the highest v_codigo plus one; for example, a highest
        /// code of 41 gives 42.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Sorting descending with LIMIT 1 makes the single returned row the current maximum
            // code.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT v_codigo FROM veiculo_transporte ORDER BY v_codigo DESC" +
                                                  " LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        return Convert.ToInt32(Reader["v_codigo"]) + 1;
                    }
                    return 0;
                }
                // An empty table gives no rows, so the first code handed out is 1.
                return 1;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Zero is the failure value of this method; the error has already been logged at
                // this point.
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
        /// Looks up one vehicle by its numeric code together with its owner columns; it returns
        /// null when no row matches or the query fails.
        /// </summary>
        public static CL_VeiculoTransp buscaVeiculo(int v_codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM veiculo_transporte JOIN particip ON v_prop=p_cod" +
                                                  " WHERE v_codigo=@v_codigo", Conn);
            // The code is sent as a named parameter rather than written into the SQL text.
            cmd.Parameters.AddWithValue("v_codigo", v_codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    // Only the first row is read; v_codigo is expected to identify a single
                    // vehicle.
                    if (Reader.Read())
                    {
                        return new CL_VeiculoTransp(Reader);
                    }
                    return null;
                }
                return null;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Inserts a new vehicle and returns "OK", or the full exception text when the insert
        /// fails.
        /// </summary>
        public static string cadastraVeiculo(CL_VeiculoTransp objVeiculo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Conn.Open runs before the try here, so a failure to connect reaches the caller as an
            // exception instead of being logged and returned as text.
            Conn.Open();
            try
            {
                // v_codigo is absent from the column list, so this insert does not choose the new
                // row's code; the three numbered groups of plate, state, tare, capacity in kg and
                // m3, and renavam each map to columns with the same suffix.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO veiculo_transporte(v_prop, v_tipoprop, v_modelo, v_rodado, " +
                                                      "v_carrocer, v_rntrc, v_taf, v_placa1, v_uf1, v_tara1, v_capkg1, v_capm31, v_renavam1," +
                                                      " v_placa2, v_uf2, v_tara2, v_capkg2, v_capm32, v_renavam2, v_placa3, v_uf3, v_tara3," +
                                                      " v_capkg3, v_capm33, v_renavam3, v_ativo) VALUES (@v_prop, @v_tipoprop, @v_modelo, @v_rodado," +
                                                      " @v_carrocer, @v_rntrc, @v_taf, @v_placa1, @v_uf1, @v_tara1, @v_capkg1, @v_capm31, @v_renavam1, " +
                                                      "@v_placa2, @v_uf2, @v_tara2, @v_capkg2, @v_capm32, @v_renavam2, @v_placa3, @v_uf3, @v_tara3, " +
                                                      "@v_capkg3, @v_capm33, @v_renavam3, @v_ativo)", Conn);
                // Every placeholder in the INSERT text needs a parameter of the same name; a
                // missing one makes the command fail and the error text is returned.
                cmd.Parameters.AddWithValue("v_prop", objVeiculo.v_prop);
                cmd.Parameters.AddWithValue("v_tipoprop", objVeiculo.v_tipoprop);
                cmd.Parameters.AddWithValue("v_modelo", objVeiculo.v_modelo);
                cmd.Parameters.AddWithValue("v_rodado", objVeiculo.v_rodado);
                cmd.Parameters.AddWithValue("v_carrocer", objVeiculo.v_carrocer);
                cmd.Parameters.AddWithValue("v_rntrc", objVeiculo.v_rntrc);
                cmd.Parameters.AddWithValue("v_taf", objVeiculo.v_taf);
                cmd.Parameters.AddWithValue("v_placa1", objVeiculo.v_placa1);
                cmd.Parameters.AddWithValue("v_uf1", objVeiculo.v_uf1);
                cmd.Parameters.AddWithValue("v_tara1", objVeiculo.v_tara1);
                cmd.Parameters.AddWithValue("v_capkg1", objVeiculo.v_capkg1);
                cmd.Parameters.AddWithValue("v_capm31", objVeiculo.v_capm31);
                cmd.Parameters.AddWithValue("v_renavam1", objVeiculo.v_renavam1);
                cmd.Parameters.AddWithValue("v_placa2", objVeiculo.v_placa2);
                cmd.Parameters.AddWithValue("v_uf2", objVeiculo.v_uf2);
                cmd.Parameters.AddWithValue("v_tara2", objVeiculo.v_tara2);
                cmd.Parameters.AddWithValue("v_capkg2", objVeiculo.v_capkg2);
                cmd.Parameters.AddWithValue("v_capm32", objVeiculo.v_capm32);
                cmd.Parameters.AddWithValue("v_renavam2", objVeiculo.v_renavam2);
                cmd.Parameters.AddWithValue("v_placa3", objVeiculo.v_placa3);
                cmd.Parameters.AddWithValue("v_uf3", objVeiculo.v_uf3);
                cmd.Parameters.AddWithValue("v_tara3", objVeiculo.v_tara3);
                cmd.Parameters.AddWithValue("v_capkg3", objVeiculo.v_capkg3);
                cmd.Parameters.AddWithValue("v_capm33", objVeiculo.v_capm33);
                cmd.Parameters.AddWithValue("v_renavam3", objVeiculo.v_renavam3);
                cmd.Parameters.AddWithValue("v_ativo", objVeiculo.v_ativo);

                // ExecuteScalar runs the statement, and its return value is ignored; reaching the
                // next line means the insert succeeded.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The caller must compare the result with "OK", because any other string is an
                // exception description.
                return ex.ToString();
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
        /// Overwrites every column of the vehicle whose v_codigo equals objVeiculo.v_codigo with
        /// the object's values.
        /// </summary>
        public static string alteraVeiculo(CL_VeiculoTransp objVeiculo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // Unlike cadastraVeiculo, the open happens inside the try, so connection failures
                // are logged and returned as text.
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE veiculo_transporte SET v_prop=@v_prop, v_tipoprop=@v_tipoprop, v_modelo=@v_modelo, " +
                                                      "v_rodado=@v_rodado, v_carrocer=@v_carrocer, v_rntrc=@v_rntrc, v_taf=@v_taf, v_placa1=@v_placa1, " +
                                                      "v_uf1=@v_uf1, v_tara1=@v_tara1, v_capkg1=@v_capkg1, v_capm31=@v_capm31, v_renavam1=@v_renavam1, " +
                                                      "v_placa2=@v_placa2, v_uf2=@v_uf2, v_tara2=@v_tara2, v_capkg2=@v_capkg2, v_capm32=@v_capm32, " +
                                                      "v_renavam2=@v_renavam2, v_placa3=@v_placa3, v_uf3=@v_uf3, v_tara3=@v_tara3, v_capkg3=@v_capkg3, " +
                                                      "v_capm33=@v_capm33, v_renavam3=@v_renavam3, v_ativo=@v_ativo " +
                                                      "WHERE v_codigo=@v_codigo", Conn);

                // v_codigo only selects the row in the WHERE clause and is not among the columns
                // being set.
                cmd.Parameters.AddWithValue("v_codigo", objVeiculo.v_codigo);
                cmd.Parameters.AddWithValue("v_prop", objVeiculo.v_prop);
                cmd.Parameters.AddWithValue("v_tipoprop", objVeiculo.v_tipoprop);
                cmd.Parameters.AddWithValue("v_modelo", objVeiculo.v_modelo);
                cmd.Parameters.AddWithValue("v_rodado", objVeiculo.v_rodado);
                cmd.Parameters.AddWithValue("v_carrocer", objVeiculo.v_carrocer);
                cmd.Parameters.AddWithValue("v_rntrc", objVeiculo.v_rntrc);
                cmd.Parameters.AddWithValue("v_taf", objVeiculo.v_taf);
                cmd.Parameters.AddWithValue("v_placa1", objVeiculo.v_placa1);
                cmd.Parameters.AddWithValue("v_uf1", objVeiculo.v_uf1);
                cmd.Parameters.AddWithValue("v_tara1", objVeiculo.v_tara1);
                cmd.Parameters.AddWithValue("v_capkg1", objVeiculo.v_capkg1);
                cmd.Parameters.AddWithValue("v_capm31", objVeiculo.v_capm31);
                cmd.Parameters.AddWithValue("v_renavam1", objVeiculo.v_renavam1);
                cmd.Parameters.AddWithValue("v_placa2", objVeiculo.v_placa2);
                cmd.Parameters.AddWithValue("v_uf2", objVeiculo.v_uf2);
                cmd.Parameters.AddWithValue("v_tara2", objVeiculo.v_tara2);
                cmd.Parameters.AddWithValue("v_capkg2", objVeiculo.v_capkg2);
                cmd.Parameters.AddWithValue("v_capm32", objVeiculo.v_capm32);
                cmd.Parameters.AddWithValue("v_renavam2", objVeiculo.v_renavam2);
                cmd.Parameters.AddWithValue("v_placa3", objVeiculo.v_placa3);
                cmd.Parameters.AddWithValue("v_uf3", objVeiculo.v_uf3);
                cmd.Parameters.AddWithValue("v_tara3", objVeiculo.v_tara3);
                cmd.Parameters.AddWithValue("v_capkg3", objVeiculo.v_capkg3);
                cmd.Parameters.AddWithValue("v_capm33", objVeiculo.v_capm33);
                cmd.Parameters.AddWithValue("v_renavam3", objVeiculo.v_renavam3);
                cmd.Parameters.AddWithValue("v_ativo", objVeiculo.v_ativo);

                // The number of affected rows is not checked, so a code that matches no row still
                // returns "OK" without changing anything.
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
            if (Conn.State == ConnectionState.Open)
            {
                Conn.Close();
            }
        }
        }

        /// <summary>
        /// Deletes the vehicle by code; only objVeiculo.v_codigo is read from the object.
        /// </summary>
        public static string excluiVeiculo(CL_VeiculoTransp objVeiculo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM veiculo_transporte WHERE v_codigo=@v_codigo", Conn);
                cmd.Parameters.AddWithValue("v_codigo", objVeiculo.v_codigo);
                // As with the update, "OK" comes back even when no row had that code.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
