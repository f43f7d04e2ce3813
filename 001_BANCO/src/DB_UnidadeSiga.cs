/*
 * Reads rows of the unidade_siga table, either a single row by uns_cod or the whole table, mapping
 * each row to CL_UnidadeSiga through its reader constructor. Both methods rebuild the connection
 * string through DB_Funcoes.DesmontaConexao and montaDAO, replace the shared static Conn with a
 * new connection, and close it in finally. Errors are logged through DB_Funcoes.gravaErro and
 * returned as null.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_UnidadeSiga : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }
        public static CL_UnidadeSiga buscaUnidade(Int32 unidade, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM unidade_siga WHERE uns_cod=@uns_cod", Conn);
            cmd.Parameters.AddWithValue("uns_cod", unidade);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row is mapped, and null means either no row with that code or
                    // a logged error.
                    if (dr.Read())
                    {
                        return new CL_UnidadeSiga(dr);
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static List<CL_UnidadeSiga> listar(String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // No ORDER BY is given, so the list follows whatever order the database returns.
            String sql = @"SELECT * FROM unidade_siga";
            List<CL_UnidadeSiga> lst = new List<CL_UnidadeSiga>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        lst.Add(new CL_UnidadeSiga(dr));
                    }
                    dr.Close();
                    return lst;
                }
                else
                {
                    // An empty table yields null here rather than an empty list, the same value as
                    // a failure, so callers must null-check before iterating.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
