/*
 * Reads and writes rows of the plug_parametros table in the database selected by con; each row is
 * identified by pp_id and grouped by pp_tipo. Every method calls DB_Funcoes.DesmontaConexao,
 * rebuilds CONEXAO with montaDAO, replaces the shared static Conn and closes it in finally.
 * Readers return CL_PlugParametros objects, or null on failure. Writers return "OK", or the
 * exception text after logging it with gravaErro. The insert takes pp_id from the object instead
 * of generating it, and buscaCod proposes the next free value.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using CLASSE.Plug4Market;

namespace BANCO
{
    public class DB_PlugParametros : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Results are always restricted to one pp_tipo. A non-empty nomepesq adds a
        /// case-insensitive substring filter by lowering both pp_nome and the search text, so "Cor"
        /// matches "cor azul" through "%cor%". The pp_nome parameter is bound in both cases and
        /// only takes effect when the clause was appended.
        /// </summary>
        public static List<CL_PlugParametros> listar(String nomepesq, string ctipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string Sql;
            List<CL_PlugParametros> listaPlugParametros = new List<CL_PlugParametros>();

            Sql = "SELECT * FROM plug_parametros WHERE pp_id > 0 and pp_tipo=@pp_tipo ";

            if ((nomepesq != ("")))
            {
                Sql = Sql + "and LOWER(pp_nome) LIKE @pp_nome ";
            }

            Sql += "ORDER BY pp_nome";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("pp_tipo", ctipo);
            cmd.Parameters.AddWithValue("pp_nome", "%" + nomepesq.ToLower() + "%");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaPlugParametros.Add(new CL_PlugParametros(dr));
                    }
                    dr.Close();
                    return listaPlugParametros;
                }
                else
                {
                    return listaPlugParametros;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        /// Both the id and the type must match, so a pp_id stored under a different pp_tipo yields
        /// null. The id arrives as a string and is sent as one. Only the first row read is
        /// returned, and both a missing row and a failed query give null.
        /// </summary>
        public static CL_PlugParametros BuscaCadPlugParametros(string idPlugParametro, string tipoPlugParametro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_parametros WHERE pp_id=@pp_id and pp_tipo=@pp_tipo", Conn);
            cmd.Parameters.AddWithValue("pp_id", idPlugParametro);
            cmd.Parameters.AddWithValue("pp_tipo", tipoPlugParametro);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugParametros(dr);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// Looks up by pp_id alone, whatever its pp_tipo. It returns the first row read, or null
        /// when there is none or the query fails.
        /// </summary>
        public static CL_PlugParametros buscaPlugParametros(int id, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_parametros WHERE pp_id=@pp_id", Conn);
            cmd.Parameters.AddWithValue("pp_id", id);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugParametros(dr);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Only the object's pp_id is used. Success does not depend on a row being removed:
        /// deleting an id that is not present still returns "OK". On failure the full exception
        /// text is returned, so callers should compare the result against "OK".
        /// </summary>
        public static string excluiPlugParametros(CL_PlugParametros objPlugParametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM plug_parametros WHERE pp_id=@pp_id", Conn);
                cmd.Parameters.AddWithValue("pp_id", objPlugParametros.pp_id);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }




        /// <summary>
        /// Overwrites pp_codigo, pp_nome and pp_tipo of the row whose pp_id matches, so the object
        /// must carry every column, not just the changed ones. As with deletion, "OK" is returned
        /// even when no row has that pp_id.
        /// </summary>
        public static string alteraPlugParametros(CL_PlugParametros objPlugParametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {

                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(
                    "UPDATE plug_parametros " +
                    "SET pp_codigo=@pp_codigo, pp_nome=@pp_nome, pp_tipo=@pp_tipo " +
                    "WHERE pp_id=@pp_id", Conn);
                cmd.Parameters.AddWithValue("pp_id", objPlugParametros.pp_id);
                cmd.Parameters.AddWithValue("pp_codigo", objPlugParametros.pp_codigo);
                cmd.Parameters.AddWithValue("pp_nome", objPlugParametros.pp_nome);
                cmd.Parameters.AddWithValue("pp_tipo", objPlugParametros.pp_tipo);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// The key is not generated here: pp_id comes from the object and can be obtained from
        /// buscaCod beforehand. If the insert raises, the logged exception text is returned instead
        /// of "OK".
        /// </summary>
        public static string cadastraPlugParametros(CL_PlugParametros objPlugParametros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(
                    "INSERT INTO plug_parametros (pp_id, pp_codigo, pp_nome, pp_tipo) VALUES (@pp_id, @pp_codigo, @pp_nome, @pp_tipo)", Conn);
                cmd.Parameters.AddWithValue("pp_id", objPlugParametros.pp_id);
                cmd.Parameters.AddWithValue("pp_codigo", objPlugParametros.pp_codigo);
                cmd.Parameters.AddWithValue("pp_nome", objPlugParametros.pp_nome);
                cmd.Parameters.AddWithValue("pp_tipo", objPlugParametros.pp_tipo);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// Returns the highest pp_id plus one, for example 42 when the largest is 41, or 1 when the
        /// table is empty. A result of 0 signals a failed query rather than a usable id. The value
        /// is only a proposal: nothing reserves it before the matching insert runs.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT pp_id FROM plug_parametros ORDER BY pp_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["pp_id"]) + 1;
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
