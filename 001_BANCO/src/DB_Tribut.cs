using CLASSE;
using Npgsql;
using System;

namespace BANCO
{
    /// <summary>
    /// Data access for the tribut table (tax situations). Every call rebuilds the connection from
    /// the con string it is given.
    /// </summary>
    public class DB_Tribut : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the tax situation with this code, or null when there is none or the query fails.
        /// </summary>
        public static CL_Tribut buscaTribut(int tri_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM tribut WHERE tri_cod=@tri_cod", Conn);
            cmd.Parameters.AddWithValue("tri_cod", tri_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_Tribut(dr);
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
        /// Tax situations whose name contains pesquisa (all of them for an empty text), by code;
        /// null when the query fails.
        /// </summary>
        public static System.Collections.Generic.List<CL_Tribut> listar(string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM tribut WHERE UPPER(tri_nome) LIKE @pesquisa ORDER BY tri_cod", Conn);
            cmd.Parameters.AddWithValue("pesquisa", "%" + (pesquisa ?? "").ToUpper() + "%");
            var lista = new System.Collections.Generic.List<CL_Tribut>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lista.Add(new CL_Tribut(dr));
                }
                return lista;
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
    }
}
