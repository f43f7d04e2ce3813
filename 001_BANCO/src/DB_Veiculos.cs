/*
 * Reads and maintains rows of the veiculo table in PostgreSQL through Npgsql, keyed by the chassis
 * text ve_chassi and joined to the owner row in particip for reads. Each method runs
 * DB_Funcoes.DesmontaConexao on the caller's connection text, then writes montaDAO's result back
 * into the inherited CONEXAO, then creates a new connection in the static Conn, which every method
 * shares and replaces. A finally block closes the connection whether the work succeeded or not.
 * Read methods return null after logging an error through DB_Funcoes.gravaErro, and write methods
 * return "OK" on success or the exception text on failure. pesquisaVeiculo builds its SQL from a
 * search-mode code and limits results to active vehicles.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;
using CLASSE;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Has no instance state; all methods are static and share the inherited CONEXAO and the Conn
    /// property below.
    /// </summary>
    public class DB_Veiculos : Conexao
    {
        /// <summary>
        /// Each call assigns its own new connection here, so the property only ever holds the
        /// connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every vehicle with a matching owner, ordered by chassis; an empty list means no
        /// rows and null means a logged failure.
        /// </summary>
        public static List<CL_Veiculos> listar(string con)
        {
            // montaDAO reads CONEXAO after DesmontaConexao has run, so these two steps keep this
            // order in every method of the class.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The inner join leaves out vehicles whose ve_prop has no particip row, and supplies
            // the owner columns that CL_Veiculos reads.
            string strSQL = "SELECT * FROM veiculo join particip on ve_prop = p_cod ORDER BY ve_chassi";
            List<CL_Veiculos> fil = new List<CL_Veiculos>();
            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    while (Reader.Read())
                    {
                        // The CL_Veiculos constructor reads the row the reader currently points
                        // at.
                        fil.Add(new CL_Veiculos(Reader));
                    }
                    Reader.Close();
                    return fil;
                }
                return fil;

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
        /// Finds a vehicle by its plate; if several rows share the plate, only the first one the
        /// database returns is used, and null means no match or an error.
        /// </summary>
        public static CL_Veiculos buscaVeiculoPlaca(string placa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM veiculo join particip on p_cod = ve_prop WHERE" +
                                                  " ve_placa=@ve_placa", Conn);
            // The plate is bound as a parameter, so the text is compared exactly and never becomes
            // part of the SQL.
            cmd.Parameters.AddWithValue("ve_placa", placa);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        return new CL_Veiculos(Reader);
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
        /// Stores a new current odometer reading kmf for the vehicle with the given chassis,
        /// returning "OK" or the exception text.
        /// </summary>
        public static string gravaKmVeiculo(int kmf, string chassi, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE veiculo SET ve_kmatual=@ve_kmatual WHERE ve_chassi=@ve_chassi", Conn);
                // Parameters are matched by name, so adding ve_chassi before ve_kmatual does not
                // matter for the statement.
                cmd.Parameters.AddWithValue("ve_chassi", chassi);
                cmd.Parameters.AddWithValue("ve_kmatual", kmf);
                // The affected row count is not checked, so an unknown chassis still returns "OK".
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
        /// Searches active vehicles, using the text in chassi as the search value for whichever
        /// field tipopesq selects.
        /// </summary>
        public static List<CL_Veiculos> pesquisaVeiculo(string chassi, string tipopesq, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The fixed ve_ativo='S' filter applies to every mode, so inactive vehicles are never
            // returned by this search.
            string strSql = "SELECT * FROM veiculo join particip on ve_prop = p_cod WHERE ve_ativo='S'";
            // Mode "1" matches chassis containing the text, "2" an exact plate, "3" owner name
            // containing it, and "4" model containing it; any other code adds no field filter and
            // returns all active vehicles.
            if (tipopesq == "1")
                strSql = strSql + " AND ve_chassi LIKE '%' || @ve_chassi || '%' ";

            else if (tipopesq == "2")
                strSql = strSql + " AND ve_placa=@ve_chassi ";

            else if (tipopesq == "3")
                strSql = strSql + " AND p_nome LIKE '%' || @ve_chassi || '%' ";

            else if (tipopesq == "4")
                strSql = strSql + " AND ve_modelo LIKE '%' || @ve_chassi || '%' ";

            strSql = strSql + "ORDER BY ve_chassi";

            List<CL_Veiculos> fil = new List<CL_Veiculos>();
            NpgsqlCommand cmd = new NpgsqlCommand(strSql, Conn);
            // The single parameter is named ve_chassi in every mode, including plate, owner and
            // model searches, and it is added even when the chosen mode uses no placeholder.
            cmd.Parameters.AddWithValue("ve_chassi", chassi);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    while (Reader.Read())
                    {
                        fil.Add(new CL_Veiculos(Reader));
                    }
                    Reader.Close();
                    return fil;
                }
                return fil;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here marks a failed search, while a valid search with no hits returns an
                // empty list.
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
        /// Removes the vehicle whose chassis equals objVeiculos.ve_chassi; no other field of the
        /// object is used.
        /// </summary>
        public static string excluiVeiculos(CL_Veiculos objVeiculos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM veiculo WHERE ve_chassi=@ve_chassi", Conn);
                cmd.Parameters.AddWithValue("ve_chassi", objVeiculos.ve_chassi);
                // "OK" is returned whether or not a row was actually deleted.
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
        /// Rewrites every column except the chassis for the row whose ve_chassi matches the object,
        /// so fields left unset on the object overwrite the stored values.
        /// </summary>
        public static string alteraVeiculos(CL_Veiculos objVeiculos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE veiculo SET ve_placa=@ve_placa, ve_prop=@ve_prop, ve_nompro=@ve_nompro," +
                                                      " ve_modelo=@ve_modelo, ve_serie=@ve_serie, ve_anofab=@ve_anofab, ve_anomod=@ve_anomod, ve_estmaq=@ve_estmaq," +
                                                      " ve_dtvenda=@ve_dtvenda, ve_dtest=@ve_dtest, ve_vctgar=@ve_vctgar, ve_enttec=@ve_enttec, ve_marca=@ve_marca, ve_renavam=@ve_renavam," +
                                                      " ve_aro=@ve_aro, ve_ultrevisao=@ve_ultrevisao, ve_kmultrevisao=@ve_kmultrevisao, ve_kmatual=@ve_kmatual, ve_ultmanut=@ve_ultmanut," +
                                                      " ve_proxrevisao=@ve_proxrevisao, ve_qtdoxigparede=@ve_qtdoxigparede, ve_qtdoxigtorpedo=@ve_qtdoxigtorpedo, ve_tipoveiculo=@ve_tipoveiculo," +
                                                      " ve_ativo=@ve_ativo WHERE ve_chassi=@ve_chassi", Conn);

                // The chassis only locates the row in the WHERE clause, so this method cannot
                // change a vehicle's chassis.
                cmd.Parameters.AddWithValue("ve_chassi", objVeiculos.ve_chassi);
                cmd.Parameters.AddWithValue("ve_placa", objVeiculos.ve_placa);
                cmd.Parameters.AddWithValue("ve_prop", objVeiculos.ve_prop);
                cmd.Parameters.AddWithValue("ve_nompro", objVeiculos.ve_nompro);
                cmd.Parameters.AddWithValue("ve_modelo", objVeiculos.ve_modelo);
                cmd.Parameters.AddWithValue("ve_serie", objVeiculos.ve_serie);
                cmd.Parameters.AddWithValue("ve_anofab", objVeiculos.ve_anofab);
                cmd.Parameters.AddWithValue("ve_anomod", objVeiculos.ve_anomod);
                cmd.Parameters.AddWithValue("ve_estmaq", objVeiculos.ve_estmaq);
                cmd.Parameters.AddWithValue("ve_dtvenda", objVeiculos.ve_dtvenda);
                cmd.Parameters.AddWithValue("ve_dtest", objVeiculos.ve_dtest);
                cmd.Parameters.AddWithValue("ve_vctgar", objVeiculos.ve_vctgar);
                cmd.Parameters.AddWithValue("ve_enttec", objVeiculos.ve_enttec);
                cmd.Parameters.AddWithValue("ve_marca", objVeiculos.ve_marca);
                cmd.Parameters.AddWithValue("ve_renavam", objVeiculos.ve_renavam);
                cmd.Parameters.AddWithValue("ve_aro", objVeiculos.ve_aro);
                cmd.Parameters.AddWithValue("ve_ultrevisao", objVeiculos.ve_ultrevisao);
                cmd.Parameters.AddWithValue("ve_kmultrevisao", objVeiculos.ve_kmultrevisao);
                cmd.Parameters.AddWithValue("ve_kmatual", objVeiculos.ve_kmatual);
                cmd.Parameters.AddWithValue("ve_ultmanut", objVeiculos.ve_ultmanut);
                cmd.Parameters.AddWithValue("ve_proxrevisao", objVeiculos.ve_proxrevisao);
                cmd.Parameters.AddWithValue("ve_qtdoxigparede", objVeiculos.ve_qtdoxigparede);
                cmd.Parameters.AddWithValue("ve_qtdoxigtorpedo", objVeiculos.ve_qtdoxigtorpedo);
                cmd.Parameters.AddWithValue("ve_tipoveiculo", objVeiculos.ve_tipoveiculo);
                cmd.Parameters.AddWithValue("ve_ativo", objVeiculos.ve_ativo);
               
                // As in the other writers, a chassis that matches no row still leads to "OK".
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
        /// Inserts a new vehicle row with every column supplied by the caller, including the
        /// chassis key itself, and returns "OK" or the exception text.
        /// </summary>
        public static string cadastraVeiculos(CL_Veiculos objVeiculos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                // The column list and the VALUES list must stay in the same order, since the
                // database pairs them by position; the parameters themselves are matched by name.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO veiculo (ve_chassi, ve_placa, ve_prop, ve_nompro, ve_modelo, ve_serie, ve_anofab, ve_anomod, ve_estmaq, ve_dtvenda, ve_dtest, ve_vctgar, ve_enttec," +
                                                                            " ve_marca, ve_renavam, ve_aro, ve_ultrevisao, ve_kmultrevisao, ve_kmatual, ve_ultmanut, ve_proxrevisao, ve_qtdoxigparede, ve_qtdoxigtorpedo, ve_tipoveiculo, ve_ativo) " +
                                                                            "VALUES (@ve_chassi, @ve_placa, @ve_prop, @ve_nompro, @ve_modelo, @ve_serie, @ve_anofab, @ve_anomod, @ve_estmaq, @ve_dtvenda, @ve_dtest, @ve_vctgar, @ve_enttec, @ve_marca, @ve_renavam," +
                                                                            " @ve_aro, @ve_ultrevisao, @ve_kmultrevisao, @ve_kmatual, @ve_ultmanut, @ve_proxrevisao, @ve_qtdoxigparede, @ve_qtdoxigtorpedo, @ve_tipoveiculo, @ve_ativo)", Conn);
                // ve_chassi is provided here, so the caller must choose a chassis value that is
                // not already stored; a rejected insert returns its error text.
                cmd.Parameters.AddWithValue("ve_chassi", objVeiculos.ve_chassi);
                cmd.Parameters.AddWithValue("ve_placa", objVeiculos.ve_placa);
                cmd.Parameters.AddWithValue("ve_prop", objVeiculos.ve_prop);
                cmd.Parameters.AddWithValue("ve_nompro", objVeiculos.ve_nompro);
                cmd.Parameters.AddWithValue("ve_modelo", objVeiculos.ve_modelo);
                cmd.Parameters.AddWithValue("ve_serie", objVeiculos.ve_serie);
                cmd.Parameters.AddWithValue("ve_anofab", objVeiculos.ve_anofab);
                cmd.Parameters.AddWithValue("ve_anomod", objVeiculos.ve_anomod);
                cmd.Parameters.AddWithValue("ve_estmaq", objVeiculos.ve_estmaq);
                cmd.Parameters.AddWithValue("ve_dtvenda", objVeiculos.ve_dtvenda);
                cmd.Parameters.AddWithValue("ve_dtest", objVeiculos.ve_dtest);
                cmd.Parameters.AddWithValue("ve_vctgar", objVeiculos.ve_vctgar);
                cmd.Parameters.AddWithValue("ve_enttec", objVeiculos.ve_enttec);
                cmd.Parameters.AddWithValue("ve_marca", objVeiculos.ve_marca);
                cmd.Parameters.AddWithValue("ve_renavam", objVeiculos.ve_renavam);
                cmd.Parameters.AddWithValue("ve_aro", objVeiculos.ve_aro);
                cmd.Parameters.AddWithValue("ve_ultrevisao", objVeiculos.ve_ultrevisao);
                cmd.Parameters.AddWithValue("ve_kmultrevisao", objVeiculos.ve_kmultrevisao);
                cmd.Parameters.AddWithValue("ve_kmatual", objVeiculos.ve_kmatual);
                cmd.Parameters.AddWithValue("ve_ultmanut", objVeiculos.ve_ultmanut);
                cmd.Parameters.AddWithValue("ve_proxrevisao", objVeiculos.ve_proxrevisao);
                cmd.Parameters.AddWithValue("ve_qtdoxigparede", objVeiculos.ve_qtdoxigparede);
                cmd.Parameters.AddWithValue("ve_qtdoxigtorpedo", objVeiculos.ve_qtdoxigtorpedo);
                cmd.Parameters.AddWithValue("ve_tipoveiculo", objVeiculos.ve_tipoveiculo);
                cmd.Parameters.AddWithValue("ve_ativo", objVeiculos.ve_ativo);

                // ExecuteScalar's result is discarded; getting past this call is what shows the
                // insert succeeded.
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
        /// Loads one vehicle and its owner columns by chassis; it returns null when the chassis is
        /// not found or the query fails.
        /// </summary>
        public static CL_Veiculos buscaVeiculo(string chassi, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM veiculo join particip on p_cod = ve_prop WHERE" +
                                                  " ve_chassi=@ve_chassi", Conn);
            // The chassis is compared exactly here, unlike the partial match used by search mode
            // "1" in pesquisaVeiculo.
            cmd.Parameters.AddWithValue("ve_chassi", chassi);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader(CommandBehavior.Default);
                if (Reader.HasRows)
                {
                    // Only the first row is turned into a CL_Veiculos, because the chassis is used
                    // as the row's key by the other methods of this class.
                    if (Reader.Read())
                    {
                        return new CL_Veiculos(Reader);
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
    }
}
