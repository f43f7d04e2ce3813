/*
 * Reads the produtos_siga table, either as one row looked up by its ps_mapa value or as the whole
 * table in a list. Both methods build a fresh connection from con into the shared static Conn, log
 * failures through DB_Funcoes.gravaErro, and return null on error.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_ProdutosSiga : Conexao
    {
        /// <summary>
        /// Each call overwrites it with that call's new connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        // BUSCA MAPA
        public static CL_ProdutosSiga buscaMapa(string mapa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmdS = new NpgsqlCommand("SELECT * FROM produtos_siga WHERE ps_mapa=@ps_mapa", Conn);
            // The map value is bound as a parameter rather than placed in the SQL text.
            cmdS.Parameters.AddWithValue("ps_mapa", mapa);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmdS.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Only the first matching row is returned. The query has no ORDER BY, so
                        // if ps_mapa repeats, which row comes first is not fixed.
                        return new CL_ProdutosSiga(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Null is returned both for no match and, in the catch below, for an error.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //LISTA
        public static List<CL_ProdutosSiga> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;

            // There is no ORDER BY, so the list comes back in whatever order the database returns.
            sql = "SELECT * FROM produtos_siga";

            List<CL_ProdutosSiga> listProdutosSiga = new List<CL_ProdutosSiga>();
            NpgsqlCommand cmdS = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmdS.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listProdutosSiga.Add(new CL_ProdutosSiga(dr));
                    }
                    dr.Close();
                    return listProdutosSiga;
                }
                else
                {
                    // An empty table gives an empty list; null comes only from the catch.
                    return listProdutosSiga;
                }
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
