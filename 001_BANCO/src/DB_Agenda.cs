/*
 * Reads and writes rows of the PostgreSQL agenda table through Npgsql using static methods. Each
 * method first calls DB_Funcoes.DesmontaConexao with the caller's con string, then
 * Conexao.montaDAO on Conexao.CONEXAO, and only then builds a new connection from that result, so
 * this order must be kept. The connection goes into the shared static Conn, which is opened inside
 * try and closed in finally on every exit path. Errors are passed to DB_Funcoes.gravaErro. After
 * an error the readers return null or 0, and the writers return the exception text instead of
 * "OK".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Agenda : Conexao
    {
        /// <summary>
        /// All methods of the class share this property, and each call assigns a new connection to
        /// it before opening it, so it only ever holds the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Lists agenda entries with their joined participant columns, filtered by user, date and
        /// model and ordered by a_data then a_id. Returns an empty list when nothing matches and
        /// null when the query throws.
        /// </summary>
        public static List<CL_Agenda> listar(int u_codigo, DateTime dataI, DateTime dataF, string modelo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The a_id>=0 condition gives the query a fixed WHERE clause, so each optional filter
            // below can be appended with AND.
            string cmdTexto = "SELECT * FROM agenda LEFT JOIN particip ON a_clicod=p_cod WHERE a_id>=0";
            // A u_codigo of 0 turns the user filter off. Any other value keeps that user's entries
            // plus the entries whose a_usuario is 0.
            if (u_codigo != 0) { cmdTexto += " AND (a_usuario=@a_usuario OR a_usuario=0)"; }
            // A set start with a default end selects one exact a_data value. Every other
            // combination takes the range branch, including both dates left at their default,
            // where the range ends at 23:59:59 of the first day.
            if (dataI.ToShortDateString() != "01/01/0001" && dataF.ToShortDateString() == "01/01/0001")
            { cmdTexto += " AND a_data=@a_data"; }
            else { cmdTexto += " AND a_data>=@a_data AND a_data<=@a_dataf"; }
            // The value "T" turns the model filter off. Any other value must equal a_modelo
            // exactly.
            if (modelo != "T") { cmdTexto += " AND a_modelo=@a_modelo"; }
            cmdTexto += " ORDER BY a_data, a_id";
            var listaResultado = new List<CL_Agenda>();

            NpgsqlCommand cmd = new NpgsqlCommand(cmdTexto, Conn);
            // All four parameters are added whether or not their placeholders were appended to the
            // query above.
            cmd.Parameters.AddWithValue("a_usuario", u_codigo);
            cmd.Parameters.AddWithValue("a_data", dataI);
            // The end bound is moved to the last second of its day, so a dataF at 00:00:00 becomes
            // 23:59:59 and every entry on that day is included.
            cmd.Parameters.AddWithValue("a_dataf", dataF.AddHours(23).AddMinutes(59).AddSeconds(59));
            cmd.Parameters.AddWithValue("a_modelo", modelo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    // Each row is handed to the CL_Agenda constructor that takes the reader, while
                    // the reader is on the joined agenda and particip columns.
                    while (dr.Read() == true) { listaResultado.Add(new CL_Agenda(dr)); }
                    dr.Close();
                    return listaResultado;
                }
                else
                {
                    return listaResultado;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // This null, unlike the empty list returned above, is how callers learn that the
                // query failed.
                return null;
            }
            finally
            {
                // The finally block runs on every return inside try as well, so the method does
                // not leave the connection open.
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Loads the entries for user dalbetor that are due, meaning a_data is not later than the
        /// server's now(), that have a_avisar 'S' and still have a_leitura 'N', oldest first.
        /// Returns null if the query fails.
        /// </summary>
        public static List<CL_Agenda> buscaPendentesMsg(int dalbetor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string cmdTexto = "SELECT a_id, a_data, a_obs, a_assunto FROM agenda WHERE a_usuario=@dalbetor AND a_data<=now() AND a_avisar='S' AND a_leitura='N' ORDER BY a_data, a_id";
            var lista = new List<CL_Agenda>();

            NpgsqlCommand cmd = new NpgsqlCommand(cmdTexto, Conn);
            cmd.Parameters.AddWithValue("dalbetor", dalbetor);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        // The query selects only a_id, a_data, a_obs and a_assunto, so the object
                        // is filled by hand and its other members keep whatever the parameterless
                        // constructor gives them.
                        CL_Agenda objAgenda = new CL_Agenda();
                        objAgenda.a_id = Convert.ToInt32(dr["a_id"]);
                        objAgenda.a_data = Convert.ToDateTime(dr["a_data"]);
                        // Text columns are trimmed of leading and trailing spaces before they are
                        // stored.
                        objAgenda.a_obs = dr["a_obs"].ToString().Trim();
                        objAgenda.a_assunto = dr["a_assunto"].ToString().Trim();
                        lista.Add(objAgenda);
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Predicts the next id as the highest a_id plus one, so a highest of 41 gives 42. Returns
        /// 1 when the table is empty and 0 on failure.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT a_id FROM agenda ORDER BY a_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    // The else branch returns 0, the same value used for errors.
                    if (dr.Read() == true) { return Convert.ToInt32(dr["a_id"]) + 1; }
                    else { return 0; }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Fetches the single entry whose a_id equals u_codigo, joined to its participant. Returns
        /// null when no row matches or the query fails.
        /// </summary>
        public static CL_Agenda buscaAgenda(int u_codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM agenda LEFT JOIN particip ON a_clicod=p_cod WHERE a_id=@u_codigo", Conn);
            cmd.Parameters.AddWithValue("u_codigo", u_codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    if (dr.Read() == true)
                    {
                        return new CL_Agenda(dr);
                    }
                    else { return null; }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Inserts objAgenda as a new row without an a_id column. Returns "OK" on success,
        /// otherwise the full exception text.
        /// </summary>
        public static string gravaAgenda(CL_Agenda objAgenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO agenda(a_dtalcto, a_data, a_hora, a_usuario, a_assunto, a_avisar, "
                                                      + "a_obs, a_clicod, a_cliente, a_localid, a_equipa, a_mecanico, "
                                                      + "a_os, a_tipo, a_modelo, a_leitura, a_movdig, a_usucad) "
                                                      + "VALUES(@a_dtalcto, @a_data, @a_hora, @a_usuario, @a_assunto, @a_avisar, "
                                                      + "@a_obs, @a_clicod, @a_cliente, @a_localid, @a_equipa, @a_mecanico, "
                                                      + "@a_os, @a_tipo, @a_modelo, @a_leitura, @a_movdig, @a_usucad)", Conn);
                cmd.Parameters.AddWithValue("a_dtalcto", objAgenda.a_dtalcto);
                cmd.Parameters.AddWithValue("a_data", objAgenda.a_data);
                cmd.Parameters.AddWithValue("a_hora", objAgenda.a_hora);
                cmd.Parameters.AddWithValue("a_usuario", objAgenda.a_usuario);
                cmd.Parameters.AddWithValue("a_assunto", objAgenda.a_assunto);
                cmd.Parameters.AddWithValue("a_avisar", objAgenda.a_avisar);
                cmd.Parameters.AddWithValue("a_obs", objAgenda.a_obs);
                cmd.Parameters.AddWithValue("a_clicod", objAgenda.a_clicod);
                cmd.Parameters.AddWithValue("a_cliente", objAgenda.a_cliente);
                cmd.Parameters.AddWithValue("a_localid", objAgenda.a_localid);
                cmd.Parameters.AddWithValue("a_equipa", objAgenda.a_equipa);
                cmd.Parameters.AddWithValue("a_mecanico", objAgenda.a_mecanico);
                cmd.Parameters.AddWithValue("a_os", objAgenda.a_os);
                cmd.Parameters.AddWithValue("a_tipo", objAgenda.a_tipo);
                cmd.Parameters.AddWithValue("a_modelo", objAgenda.a_modelo);
                cmd.Parameters.AddWithValue("a_leitura", objAgenda.a_leitura);
                // a_movdig is always set to the local time of saving, whatever the object holds.
                cmd.Parameters.AddWithValue("a_movdig", DateTime.Now);
                cmd.Parameters.AddWithValue("a_usucad", objAgenda.a_usucad);
                // ExecuteScalar runs the statement and its return value is ignored.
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Overwrites every listed column of the row whose a_id equals objAgenda.a_id. When no row
        /// matches, nothing changes and "OK" is still returned, because the affected row count is
        /// never checked.
        /// </summary>
        public static string alteraAgenda(CL_Agenda objAgenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE agenda SET a_dtalcto=@a_dtalcto, a_data=@a_data, a_hora=@a_hora, a_usuario=@a_usuario, a_assunto=@a_assunto, a_avisar=@a_avisar, "
                                                      + "a_obs=@a_obs, a_clicod=@a_clicod, a_cliente=@a_cliente, a_localid=@a_localid, a_equipa=@a_equipa, a_mecanico=@a_mecanico, "
                                                      + "a_os=@a_os, a_tipo=@a_tipo, a_modelo=@a_modelo, a_leitura=@a_leitura, a_movdig=@a_movdig, a_usucad=@a_usucad WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_id", objAgenda.a_id);
                cmd.Parameters.AddWithValue("a_dtalcto", objAgenda.a_dtalcto);
                cmd.Parameters.AddWithValue("a_data", objAgenda.a_data);
                cmd.Parameters.AddWithValue("a_hora", objAgenda.a_hora);
                cmd.Parameters.AddWithValue("a_usuario", objAgenda.a_usuario);
                cmd.Parameters.AddWithValue("a_assunto", objAgenda.a_assunto);
                cmd.Parameters.AddWithValue("a_avisar", objAgenda.a_avisar);
                cmd.Parameters.AddWithValue("a_obs", objAgenda.a_obs);
                cmd.Parameters.AddWithValue("a_clicod", objAgenda.a_clicod);
                cmd.Parameters.AddWithValue("a_cliente", objAgenda.a_cliente);
                cmd.Parameters.AddWithValue("a_localid", objAgenda.a_localid);
                cmd.Parameters.AddWithValue("a_equipa", objAgenda.a_equipa);
                cmd.Parameters.AddWithValue("a_mecanico", objAgenda.a_mecanico);
                cmd.Parameters.AddWithValue("a_os", objAgenda.a_os);
                cmd.Parameters.AddWithValue("a_tipo", objAgenda.a_tipo);
                cmd.Parameters.AddWithValue("a_modelo", objAgenda.a_modelo);
                cmd.Parameters.AddWithValue("a_leitura", objAgenda.a_leitura);
                // As in gravaAgenda, the edit time is taken from the local clock.
                cmd.Parameters.AddWithValue("a_movdig", DateTime.Now);
                cmd.Parameters.AddWithValue("a_usucad", objAgenda.a_usucad);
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Deletes the row with objAgenda.a_id and reads no other member of the object. Returns
        /// "OK" even when no row had that id.
        /// </summary>
        public static string excluiAgenda(CL_Agenda objAgenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM agenda WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_id", objAgenda.a_id);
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
