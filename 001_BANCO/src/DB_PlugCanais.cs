/*
 * Reads rows of the plug_canais table in the database selected by con, either as a filtered list
 * ordered by pc_canal or as a single row looked up by pc_codigo. Both methods call
 * DB_Funcoes.DesmontaConexao, rebuild CONEXAO with montaDAO, replace the shared static Conn and
 * close it in finally. Each row is mapped through the CL_PlugCanais reader constructor. A failed
 * query is logged through DB_Funcoes.gravaErro and reported as null, so callers must tell null
 * apart from an empty list.
 */
using System;
using System.Data;
using Npgsql;
using CLASSE.Plug4Market;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_PlugCanais : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// An empty canal lists every row. Otherwise rows match when pc_canal contains the text,
        /// case-sensitively: "loja" becomes the pattern "%loja%". The pc_id &gt; 0 condition gives
        /// the WHERE clause a base, so the optional filter can be appended with "and". The
        /// parameter is bound in both cases and only takes effect when the clause was appended.
        /// </summary>
        public static List<CL_PlugCanais> listar(String canal, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string Sql;
            List<CL_PlugCanais> listaObjCL_PlugCanais = new List<CL_PlugCanais>();
            Sql = "SELECT * FROM plug_canais WHERE pc_id > 0 ";
            if (canal != ("")) { Sql = Sql + "and pc_canal LIKE @pc_canal "; }
            Sql += "ORDER BY pc_canal";
            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("pc_canal", "%" + canal + "%");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaObjCL_PlugCanais.Add(new CL_PlugCanais(dr));
                    }
                    dr.Close();
                    return listaObjCL_PlugCanais;
                }
                else
                {
                    return listaObjCL_PlugCanais;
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
        /// Matches on pc_codigo, not pc_id, and returns only the first row read. A missing row and
        /// a failed query both give null. DB_PlugProdutosVenda.listarProdutosVenda calls this once
        /// for each listed row that has a channel.
        /// </summary>
        public static CL_PlugCanais buscaCanal(int idcanal, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_canais WHERE pc_codigo=@pc_codigo", Conn);
            cmd.Parameters.AddWithValue("pc_codigo", idcanal);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugCanais(dr);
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




    }
}
