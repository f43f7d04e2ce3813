/*
 * Creates, lists, updates, fetches and deletes rows of the agenciamento table, joined to convenio
 * and particip, and to imovel or apartamento depending on tipo. Every method passes con to
 * DB_Funcoes.DesmontaConexao, then rebuilds the connection string from the static fields inherited
 * from Conexao, and opens a new connection in the static Conn that finally closes. Methods that
 * write return "OK" or the exception text. After an exception, the reading methods return null and
 * buscaCodigo returns 0.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Agenciamento : Conexao
    {
        /// <summary>
        /// This static connection is separate from DB_Abastecimento.Conn, while the
        /// connection-string fields in Conexao are shared by both.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts ten fields of the object; a_id is not among them and nothing is read back, so
        /// the caller learns only "OK" or the exception text.
        /// </summary>
        public static string cadastraAgenciamento(CL_Agenciamento objAgenciamento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comand = new NpgsqlCommand("INSERT INTO agenciamento(a_agenc, a_modalidade, a_situac, a_valor, a_inicio, a_fim, a_obs, a_cliente, a_imovel, a_codimovel)" +
                                       " VALUES(@a_agenc, @a_modalidade, @a_situac, @a_valor, @a_inicio, @a_fim, @a_obs, @a_cliente, @a_imovel, @a_codimovel)", Conn);
                comand.Parameters.AddWithValue("a_agenc", objAgenciamento.a_agenc);
                comand.Parameters.AddWithValue("a_modalidade", objAgenciamento.a_modalidade);
                comand.Parameters.AddWithValue("a_situac", objAgenciamento.a_situac);
                comand.Parameters.AddWithValue("a_valor", objAgenciamento.a_valor);
                comand.Parameters.AddWithValue("a_inicio", objAgenciamento.a_inicio);
                comand.Parameters.AddWithValue("a_fim", objAgenciamento.a_fim);
                comand.Parameters.AddWithValue("a_obs", objAgenciamento.a_obs);
                comand.Parameters.AddWithValue("a_cliente", objAgenciamento.a_cliente);
                comand.Parameters.AddWithValue("a_imovel", objAgenciamento.a_imovel);
                comand.Parameters.AddWithValue("a_codimovel", objAgenciamento.a_codimovel);

                // ExecuteScalar only runs the INSERT here, and its result is ignored.
                comand.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the highest a_id plus one, for example 42 when the largest id is 41, or 1 when
        /// the table is empty. It only reads, so the number is not reserved for the next insert.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand comand = new NpgsqlCommand("SELECT a_id FROM agenciamento ORDER BY a_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comand.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A null a_id makes Convert.ToInt32 throw, and the catch turns that into
                        // 0.
                        return Convert.ToInt32(dr["a_id"]) + 1;
                    }
                    else
                        return 0;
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Filters by situac, modalidade, agenc, dates and tipo, ordered by a_inicio. "T" in situac
        /// or modalidade and an agenc of 0 or less mean no filter, but tipo is always applied.
        /// Returns an empty list when nothing matches and null after an error.
        /// </summary>
        public static List<CL_Agenciamento> listar(string situac, string modalidade, int agenc, DateTime dtInicio, DateTime dtFim, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // The inner joins drop rows that have no matching convenio or particip.
            string txt = "SELECT * FROM agenciamento a JOIN convenio ON a_agenc=con_cod JOIN particip on a_clicod=p_cod";
            // CASA and TERRENO link the row straight to imovel, while APTO goes through
            // apartamento and then to imovel by a_empreend. Any other tipo joins neither, and the
            // address fields below stay empty.
            if (tipo == "CASA" || tipo == "TERRENO")
                txt += " LEFT JOIN imovel ON a_codimovel=i_id";
            else if (tipo == "APTO")
                txt += " LEFT JOIN apartamento ap ON a_codimovel=ap.a_id JOIN imovel ON a_empreend=i_empreend";
            // Qualified because the APTO join brings in ap.a_id, which would make a bare a_id
            // ambiguous.
            txt += " WHERE a.a_id > 0";

            if (situac != "T")
            {
                txt = txt + " AND a.a_situac=@situac";
            }
            if (modalidade != "T")
            {
                txt = txt + " AND a_modalidade=@modalidade";
            }
            if (agenc > 0)
            {
                txt = txt + " AND a_agenc=@agenc";
            }
            // Unlike the other filters, this one is always added, so tipo must match a_imovel
            // exactly: "CASA" keeps only rows whose a_imovel is "CASA".
            txt = txt + " AND a_imovel=@tipo";
            // situac picks the date column. N and T filter on a_inicio, P and C filter on a_fim,
            // and any other situac gets no date filter even when dates are given.
            if (situac == "N" || situac == "T")
            {
                // An unset date is recognised by its short text form, which relies on the current
                // culture printing DateTime.MinValue as 01/01/0001.
                if (dtInicio.ToShortDateString() != "01/01/0001")
                {
                    txt = txt + " AND a_inicio>=@dtInicio";
                }
                if (dtFim.ToShortDateString() != "01/01/0001")
                {
                    // dtFim also bounds a_inicio, so this branch keeps rows whose start falls
                    // inside the range, with both ends inclusive.
                    txt = txt + " AND a_inicio<=@dtFim";
                }
            }
            else if (situac == "P" || situac == "C")
            {
                if (dtInicio.ToShortDateString() != "01/01/0001")
                {
                    txt = txt + " AND to_date(a_fim, 'DD/MM/YYYY')>=@dtInicio";
                }
                if (dtFim.ToShortDateString() != "01/01/0001")
                {
                    txt = txt + " AND to_date(a_fim, 'DD/MM/YYYY')<=@dtFim";
                }
            }
            txt = txt + " ORDER BY a_inicio";

            List<CL_Agenciamento> listAgenc = new List<CL_Agenciamento>();
            NpgsqlCommand command = new NpgsqlCommand(txt, Conn);
            command.Parameters.AddWithValue("situac", situac);
            command.Parameters.AddWithValue("agenc", agenc);
            command.Parameters.AddWithValue("tipo", tipo);
            command.Parameters.AddWithValue("modalidade", modalidade);
            // Dates are sent as DateTime values; a_fim is text typed day first, read with to_date.
            command.Parameters.AddWithValue("dtInicio", dtInicio);
            command.Parameters.AddWithValue("dtFim", dtFim);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // con_nome, the imovel address and the apartamento reference are added
                        // after the constructor reads the row. Each is read only when its join was
                        // made, because otherwise that column is not in the result.
                        listAgenc.Add(new CL_Agenciamento(dr)
                        {
                            a_nomeagenc = dr["con_nome"].ToString().Trim(),
                            a_endereco = (tipo == "CASA" || tipo == "TERRENO" || tipo == "APTO") ? dr["i_ende"].ToString().Trim() : "",
                            a_apto = tipo == "APTO" ? dr["a_referencia"].ToString().Trim() : ""
                        });
                    }
                    dr.Close();
                    return listAgenc;
                }
                else
                    return listAgenc;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Returning null here, against an empty list for no matches, lets callers tell an
                // error from an empty result.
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
        /// Overwrites ten columns of the row whose a_id matches the object. Parameters are bound by
        /// name, so their order does not matter. "OK" comes back even when no row matched, because
        /// the affected count is not checked.
        /// </summary>
        public static string alteraAgenciamento(CL_Agenciamento objAgenciamento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comand = new NpgsqlCommand("UPDATE agenciamento SET " +
                    "a_agenc=@a_agenc, a_modalidade=@a_modalidade, a_situac=@a_situac, a_valor=@a_valor, a_inicio=@a_inicio, a_fim=@a_fim, a_obs=@a_obs, a_cliente=@a_cliente, " +
                    "a_imovel=@a_imovel, a_codimovel=@a_codimovel WHERE a_id=@a_id", Conn);
                comand.Parameters.AddWithValue("a_agenc", objAgenciamento.a_agenc);
                comand.Parameters.AddWithValue("a_modalidade", objAgenciamento.a_modalidade);
                comand.Parameters.AddWithValue("a_situac", objAgenciamento.a_situac);
                comand.Parameters.AddWithValue("a_valor", objAgenciamento.a_valor);
                comand.Parameters.AddWithValue("a_inicio", objAgenciamento.a_inicio);
                comand.Parameters.AddWithValue("a_fim", objAgenciamento.a_fim);
                comand.Parameters.AddWithValue("a_obs", objAgenciamento.a_obs);
                comand.Parameters.AddWithValue("a_cliente", objAgenciamento.a_cliente);
                comand.Parameters.AddWithValue("a_imovel", objAgenciamento.a_imovel);
                comand.Parameters.AddWithValue("a_id", objAgenciamento.a_id);
                comand.Parameters.AddWithValue("a_codimovel", objAgenciamento.a_codimovel);

                comand.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Fetches one row by a_id with its convenio and particip joins. Returns null when the id
        /// is absent, when either join finds no match, or after an error, so the caller cannot tell
        /// these cases apart.
        /// </summary>
        public static CL_Agenciamento buscaAgenciamento(int a_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand comand = new NpgsqlCommand("SELECT * FROM agenciamento JOIN convenio ON a_agenc=con_cod JOIN particip on a_clicod=p_cod WHERE a_id=@a_id", Conn);
            comand.Parameters.AddWithValue("a_id", a_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comand.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Agenciamento(dr);
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Only the object's a_id is used, and "OK" comes back whether or not a row was deleted.
        /// </summary>
        public static string excluiAgenciamento(CL_Agenciamento objAgenciamento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comand = new NpgsqlCommand("DELETE FROM agenciamento WHERE a_id=@a_id", Conn);
                comand.Parameters.AddWithValue("a_id", objAgenciamento.a_id);
                comand.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }
    }
}
