/*
 * Searches the plug_categoria table of the database selected by con and returns the matching rows
 * as CL_PlugCategoria objects ordered by c_nome. Each call rebuilds CONEXAO, replaces the static
 * Conn and closes it in finally. Failures are logged through DB_Funcoes.gravaErro and returned as
 * null rather than as an empty list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CL = CLASSE;
using Npgsql;
using CLASSE.Plug4Market;

namespace BANCO
{
    public class DB_PlugCategoria : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// A non-empty nomecategoria is matched as a substring of either c_nome or c_nomecompl
        /// through the single c_nome parameter, so "moda" becomes "%moda%" for both columns. An
        /// empty value returns every category.
        /// </summary>
        public static List<CL_PlugCategoria> listarCategoria(string nomecategoria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            //NPGSQL
            Conn = new NpgsqlConnection(CONEXAO);
            string Sql;
            List<CL_PlugCategoria> listaObjCategoria = new List<CL_PlugCategoria>();
            Sql = "SELECT * FROM plug_categoria WHERE c_id > 0 ";
            if (nomecategoria != ("")) { Sql = Sql + "and (c_nome LIKE @c_nome or  c_nomecompl LIKE @c_nome) "; }
            Sql += "ORDER BY c_nome";
            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("c_nome", "%" + nomecategoria + "%");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaObjCategoria.Add(new CL_PlugCategoria(dr));
                    }
                    dr.Close();
                    return listaObjCategoria;
                }
                else
                {
                    return listaObjCategoria;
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
    }
}
