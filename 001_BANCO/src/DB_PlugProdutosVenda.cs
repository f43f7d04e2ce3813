/*
 * Manages rows of plug_produtosvenda in the database selected by con; each row holds p_canal,
 * p_estcod, p_preco, p_precopromo and the promotion dates. Every method rebuilds CONEXAO, replaces
 * the shared static Conn, closes it in finally and logs failures through DB_Funcoes.gravaErro.
 * Reads return CL_PlugProdutosVenda objects or null on failure. Writes return "OK" or the
 * exception text. listarProdutosVenda is the only method that enriches rows: it calls
 * DB_Est.buscaProd and DB_PlugCanais.buscaCanal for each row while its own reader stays open.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using CLASSE.Plug4Market;

namespace BANCO
{
    public class DB_PlugProdutosVenda : Conexao
    {

        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest p_id plus one, for example 8 when the largest is 7. It returns 1 for
        /// an empty table and 0 when the query fails. cadastraPlugProdutosVenda takes p_id from the
        /// object, so this value can supply it, but nothing reserves the number before the insert
        /// runs.
        /// </summary>
        public static int buscaProximoId(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_id FROM plug_produtosvenda ORDER BY p_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["p_id"]) + 1;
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


        /// <summary>
        /// Deletes by p_id only. It returns "OK" even when no row has that id, and the exception
        /// text on failure.
        /// </summary>
        public static string excluiPlugProdutosVenda(CL_PlugProdutosVenda objPlugProdutosVenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM plug_produtosvenda WHERE p_id=@p_id", Conn);
                cmd.Parameters.AddWithValue("p_id", objPlugProdutosVenda.p_id);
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
        /// An empty estcod lists every row; otherwise only rows whose p_estcod equals it are
        /// listed, ordered by p_canal. The LEFT JOINs keep rows that have no matching est or
        /// plug_canais row. The estcod parameter is bound even when the filter is not appended.
        /// </summary>
        public static List<CL_PlugProdutosVenda> listarProdutosVenda(String estcod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string Sql;
            List<CL_PlugProdutosVenda> listaObjPlugProdutosVenda = new List<CL_PlugProdutosVenda>();

            Sql = "SELECT * FROM plug_produtosvenda LEFT JOIN est on est_cod = p_estcod LEFT JOIN plug_canais ON p_canal = pc_codigo WHERE p_id > 0";

            if ((estcod != ("")))
            {
                Sql += " AND p_estcod=@estcod";
            }

            Sql += " ORDER BY p_canal";
            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("estcod", estcod);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // If either lookup finds nothing, or pc_codigo is null, the row is still
                        // listed with the missing product or channel fields left null.
                        CL_Est objEst = DB_Est.buscaProd(dr["p_estcod"].ToString().Trim(),con);
                        // pc_codigo comes from the LEFT JOIN, so it is DBNull when no plug_canais
                        // row has pc_codigo equal to p_canal, for example p_canal 9 with no such
                        // channel; buscaCanal is then skipped. For every other row the lookup
                        // costs one extra query on its own connection.
                        CL_PlugCanais objCanais = dr["pc_codigo"] == DBNull.Value ? null : DB_PlugCanais.buscaCanal(Convert.ToInt32(dr["pc_codigo"]), con);
                        // The object initializer runs after the reader constructor, so p_estnome
                        // and p_nomecanal are set from est_nome and pc_canal of the looked-up
                        // objects, replacing any value the constructor assigned.
                        listaObjPlugProdutosVenda.Add(new CL_PlugProdutosVenda(dr) { est = objEst, p_estnome = objEst != null ? objEst.est_nome : null, Canais = objCanais, p_nomecanal = objCanais != null ? objCanais.pc_canal : null});
                    }
                    dr.Close();
                    return listaObjPlugProdutosVenda;
                }
                else
                {
                    return listaObjPlugProdutosVenda;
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
        /// Rewrites every column except p_datacadastro, which only cadastraPlugProdutosVenda
        /// writes, so the registration date survives edits. Rows are matched by p_id, and "OK" is
        /// returned even when none matched.
        /// </summary>
        public static string alteraPlugProdutosVenda(CL_PlugProdutosVenda objPlugProdutosVenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {

                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(
                    "UPDATE plug_produtosvenda " +
                    "SET p_canal=@p_canal, p_estcod=@p_estcod, p_preco=@p_preco, p_precopromo=@p_precopromo, p_iniciopromo=@p_iniciopromo, p_fimpromo=@p_fimpromo " +
                    "WHERE p_id=@p_id", Conn);
                cmd.Parameters.AddWithValue("p_id", objPlugProdutosVenda.p_id);
                cmd.Parameters.AddWithValue("p_canal", objPlugProdutosVenda.p_canal);
                cmd.Parameters.AddWithValue("p_estcod", objPlugProdutosVenda.p_estcod);
                cmd.Parameters.AddWithValue("p_preco", objPlugProdutosVenda.p_preco);
                cmd.Parameters.AddWithValue("p_precopromo", objPlugProdutosVenda.p_precopromo);
                cmd.Parameters.AddWithValue("p_iniciopromo", objPlugProdutosVenda.p_iniciopromo);
                cmd.Parameters.AddWithValue("p_fimpromo", objPlugProdutosVenda.p_fimpromo);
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
        /// p_id is taken from the object rather than generated, so it can come from buscaProximoId.
        /// p_datacadastro is stored here and is left untouched by later updates.
        /// </summary>
        public static string cadastraPlugProdutosVenda(CL_PlugProdutosVenda objPlugProdutosVenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(
                    "INSERT INTO plug_produtosvenda (p_id, p_canal, p_estcod, p_preco, p_precopromo, p_iniciopromo, p_fimpromo, p_datacadastro) " +
                    "values (@p_id, @p_canal, @p_estcod, @p_preco, @p_precopromo, @p_iniciopromo, @p_fimpromo, @p_datacadastro)", Conn);
                cmd.Parameters.AddWithValue("p_id", objPlugProdutosVenda.p_id);
                cmd.Parameters.AddWithValue("p_canal", objPlugProdutosVenda.p_canal);
                cmd.Parameters.AddWithValue("p_estcod", objPlugProdutosVenda.p_estcod);
                cmd.Parameters.AddWithValue("p_preco", objPlugProdutosVenda.p_preco);
                cmd.Parameters.AddWithValue("p_precopromo", objPlugProdutosVenda.p_precopromo);
                cmd.Parameters.AddWithValue("p_iniciopromo", objPlugProdutosVenda.p_iniciopromo);
                cmd.Parameters.AddWithValue("p_fimpromo", objPlugProdutosVenda.p_fimpromo);
                cmd.Parameters.AddWithValue("p_datacadastro", objPlugProdutosVenda.p_datacadastro);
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
        /// Returns the bare row for p_id. Unlike listarProdutosVenda, it joins neither est nor
        /// plug_canais and calls no lookups, so the est and Canais objects are not filled in here.
        /// Null means either no row or a failed query.
        /// </summary>
        public static CL_PlugProdutosVenda buscaProdutoVenda(int id, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM plug_produtosvenda WHERE p_id=@p_id ", Conn);
            cmd.Parameters.AddWithValue("p_id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_PlugProdutosVenda(dr);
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
