/*
 * Maintains the municipality table cadmun, and most of its reads join estado on ufcod=est_ibge so
 * each row also carries its state's columns. Each call passes con to DB_Funcoes.DesmontaConexao,
 * rebuilds the inherited CONEXAO through montaDAO, and stores a fresh connection in the static
 * Conn, closing it in finally. Writes select their row by muncod and answer "OK" or the exception
 * text. Lookups answer a flag, a single CL_Cadmun, a list or null. Lookups by name compare against
 * munnomex, and every error is sent to DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Cadmun : Conexao
    {
        /// <summary>
        /// Shared by every method and replaced on each call, so it only holds the latest call's
        /// connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Answers whether any row has munnomex exactly equal to cidade. The comparison is plain
        /// equality, so case and spacing must match the stored text.
        /// </summary>
        public static Boolean verificaCidade(string cidade, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "SELECT munnome FROM cadmun WHERE munnomex=@munnomex";
            var cmd = new NpgsqlCommand(comandos, Conn);
            cmd.Parameters.AddWithValue("munnomex", cidade);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return (true);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return (false);
                }
            }
            catch (Exception ex)
            {
                // A failed query also answers true, so callers cannot tell an error from a match
                // by the return value alone.
                DB_Funcoes.gravaErro(ex.ToString());
                return (true);
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Deletes by muncod only, and "OK" comes back whether or not a row matched.
        /// </summary>
        public static String excluiCadmun(CL_Cadmun objCadmun, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "DELETE FROM cadmun WHERE muncod=@muncod";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("muncod", objCadmun.muncod);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return (ex.ToString());
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Updates the name, the searchable name, the state and the three ibs columns of the row
        /// chosen by muncod. The SQL sets neither muncod nor muncoddv, so both keep their stored
        /// values.
        /// </summary>
        public static String alteraCadmun(CL_Cadmun objCadmun, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "UPDATE cadmun SET munnome=@munnome, munnomex=@munnomex, ufcod=@ufcod, ibsger=@ibsger, ibssimp=@ibssimp, ibsmei=@ibsmei WHERE muncod=@muncod";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("muncod", objCadmun.muncod);
                cmd.Parameters.AddWithValue("muncoddv", objCadmun.muncoddv);
                cmd.Parameters.AddWithValue("munnome", objCadmun.munnome);
                cmd.Parameters.AddWithValue("munnomex", objCadmun.munnomex);
                cmd.Parameters.AddWithValue("ufcod", objCadmun.ufcod);
                cmd.Parameters.AddWithValue("ibsger", objCadmun.ibsger);
                cmd.Parameters.AddWithValue("ibssimp", objCadmun.ibssimp);
                cmd.Parameters.AddWithValue("ibsmei", objCadmun.ibsmei);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return (ex.ToString());
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Inserts all eight columns from objCadmun as given. Any database error comes back as the
        /// exception text rather than "OK".
        /// </summary>
        public static String gravaCadmun(CL_Cadmun objCadmun, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var comandos = "INSERT INTO cadmun (muncod, muncoddv, munnome, munnomex, ufcod, ibsger, ibssimp, ibsmei) VALUES (@muncod, @muncoddv, @munnome, @munnomex, @ufcod, @ibsger, @ibssimp, @ibsmei)";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(comandos, Conn);
                cmd.Parameters.AddWithValue("muncod", objCadmun.muncod);
                cmd.Parameters.AddWithValue("muncoddv", objCadmun.muncoddv);
                cmd.Parameters.AddWithValue("munnome", objCadmun.munnome);
                cmd.Parameters.AddWithValue("munnomex", objCadmun.munnomex);
                cmd.Parameters.AddWithValue("ufcod", objCadmun.ufcod);
                cmd.Parameters.AddWithValue("ibsger", objCadmun.ibsger);
                cmd.Parameters.AddWithValue("ibssimp", objCadmun.ibssimp);
                cmd.Parameters.AddWithValue("ibsmei", objCadmun.ibsmei);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return (ex.ToString());
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        public static CL_Cadmun buscaCadmun(string ibge, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql = "SELECT * FROM cadmun JOIN estado ON ufcod=est_ibge WHERE muncoddv IS NOT NULL";
            if (tipo == "1") { sql += " AND muncoddv=@ibge"; } var local = new List<CL_Cadmun>();
            var cmd = new NpgsqlCommand(sql, Conn);
            // The parameter is added in every case, but the SQL only refers to it when tipo is
            // "1".
            cmd.Parameters.AddWithValue("ibge", ibge);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Cadmun(dr);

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
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Finds a city by exact munnomex and narrows the search by muncoddv and by the state's
        /// est_cod when those arguments are not empty. For example, buscaCidade(nome, "", "", con)
        /// filters on the name alone. Only the first matching row is returned, and no match or an
        /// error gives null.
        /// </summary>
        public static CL_Cadmun buscaCidade(string cidade, string muncoddv, string est, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql = "SELECT * FROM cadmun JOIN estado ON ufcod=est_ibge WHERE munnomex=@munnomex";
            // The check compares against the empty string, so passing null still adds this filter.
            if (muncoddv != "") { sql += " AND muncoddv=@muncoddv"; }
            if (est != "") { sql += " AND est_cod=@est"; } var local = new List<CL_Cadmun>();
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("munnomex", cidade);
            cmd.Parameters.AddWithValue("muncoddv", muncoddv);
            cmd.Parameters.AddWithValue("est", est);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Cadmun(dr);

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
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Lists municipalities joined to their state and ordered by munnomex. An empty pesquisa
        /// lists them all. Any other value becomes a substring pattern, so "SAO" turns into "%SAO%"
        /// and matches any munnomex that contains it, with case mattering. A null pesquisa also
        /// adds the filter and becomes "%%", which matches every non-null name.
        /// </summary>
        public static List<CL_Cadmun> listar(string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
             CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO); string sql = "SELECT * FROM cadmun JOIN estado ON ufcod=est_ibge";
            if (pesquisa != "") { sql += " WHERE munnomex LIKE @pesquisa"; }
            sql += " ORDER BY munnomex";
            var objcadMun = new List<CL_Cadmun>(); 
            var cmd = new NpgsqlCommand(sql, Conn);
            // The text is wrapped but not escaped, so % and _ typed inside pesquisa keep their
            // LIKE meaning.
            cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objcadMun.Add(new CL_Cadmun(dr));
                    }
                    dr.Close();
                    return objcadMun;
                }
                else
                {
                    return objcadMun;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // An error gives null, which differs from the empty list returned when nothing
                // matches.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
