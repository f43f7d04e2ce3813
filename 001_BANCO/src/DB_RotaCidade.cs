using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for rotacidade: the courier (r_identreg, a mecanico code) who serves a city, or
    /// one neighbourhood of it. Rows are read joined with mecanico, as CL_RotaCidade needs.
    /// </summary>
    public class DB_RotaCidade : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists the routes by city and neighbourhood. A courier code above zero in entregador keeps
        /// only that courier's routes; "", "0" or any other text lists all of them. Empty when there
        /// are none, null when the query fails.
        /// </summary>
        public static List<CL_RotaCidade> listar(string entregador, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            int identreg;
            int.TryParse(entregador, out identreg);
            string sql = "SELECT * FROM rotacidade LEFT JOIN mecanico ON r_identreg=mec_cod";
            if (identreg > 0) sql += " WHERE r_identreg=@r_identreg";
            sql += " ORDER BY r_cidade, r_bairro";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("r_identreg", identreg);
            List<CL_RotaCidade> list = new List<CL_RotaCidade>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_RotaCidade(dr));
                return list;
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
        /// Next free route code (highest r_id plus one, 1 for an empty table); 0 when the query fails.
        /// </summary>
        public static int buscaID(string con)
        {
            return DB_Funcoes.buscaID("SELECT COALESCE(MAX(r_id), 0) + 1 FROM rotacidade", con);
        }

        /// <summary>
        /// Returns the route with this code, or null when there is none or the query fails.
        /// </summary>
        public static CL_RotaCidade buscaRota(int r_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM rotacidade LEFT JOIN mecanico ON r_identreg=mec_cod WHERE r_id=@r_id", Conn);
            cmd.Parameters.AddWithValue("r_id", r_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_RotaCidade(dr);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// altera 0 inserts the route with its r_id, 1 rewrites courier, city and neighbourhood of
        /// that r_id, 2 deletes it. Returns "OK" or the exception text.
        /// </summary>
        public static string gravaRota(CL_RotaCidade objRota, int altera, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql;
            if (altera == 0) sql = "INSERT INTO rotacidade (r_id, r_identreg, r_cidade, r_bairro) VALUES (@r_id, @r_identreg, @r_cidade, @r_bairro)";
            else if (altera == 1) sql = "UPDATE rotacidade SET r_identreg=@r_identreg, r_cidade=@r_cidade, r_bairro=@r_bairro WHERE r_id=@r_id";
            else sql = "DELETE FROM rotacidade WHERE r_id=@r_id";
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("r_id", objRota.r_id);
                cmd.Parameters.AddWithValue("r_identreg", objRota.r_identreg);
                cmd.Parameters.AddWithValue("r_cidade", objRota.r_cidade ?? "");
                cmd.Parameters.AddWithValue("r_bairro", objRota.r_bairro ?? "");
                cmd.ExecuteNonQuery();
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
