/*
 * Reads and writes prod_fornec rows, which link a product code to a supplier. Reads LEFT JOIN
 * particip on p_cod, so supplier fields come back with each row. Every method rebuilds the shared
 * Conexao.CONEXAO from `con` and opens a fresh connection in the static Conn. It closes that
 * connection in finally and logs any exception through DB_Funcoes.gravaErro. gravaProd checks for
 * an identical link before inserting, so repeated calls with the same values do not add duplicate
 * rows. Reads return null on error; writes return "OK" or the exception text.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;


namespace BANCO
{
    /// <summary>
    /// All members are static and share Conn and Conexao.CONEXAO, so each call replaces the
    /// connection left by the previous one.
    /// </summary>
    public class DB_ProdFornec : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }


        /// <summary>
        /// The argument names do not match the columns: est_cod filters p_codfor, p_clicod filters
        /// p_fornec, and est_nome filters p_estnomeant. Only the first row is read.
        /// </summary>
        public static CL_ProdFornec buscaProdFornec( string est_cod, int p_clicod, string est_nome, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); 
            
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            // The descending p_id order means that, when several links match, the one with the
            // highest p_id is returned.
            string stSQL = "SELECT * FROM prod_fornec LEFT JOIN particip ON p_cod=prod_fornec.p_fornec WHERE prod_fornec.p_fornec=@p_fornec AND p_codfor=@p_codfor AND p_estnomeant=@est_nome ORDER BY p_id DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(stSQL, Conn);
            
            cmd.Parameters.AddWithValue("@p_fornec", p_clicod);
            cmd.Parameters.AddWithValue("@p_codfor", est_cod);
            cmd.Parameters.AddWithValue("@est_nome", est_nome);
            
            
            
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_ProdFornec(dr);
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes a single link by its p_id and returns "OK" even when no row had that id.
        /// </summary>
        public static String excluiProdutoRelacao(int codid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); 
            
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"DELETE FROM prod_fornec WHERE p_id=@p_id", Conn);

                cmd.Parameters.AddWithValue("p_id", codid);

                cmd.ExecuteScalar();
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Lists links, optionally narrowed by supplier and product code. A forcod of 0 or an
        /// estcod of "" turns that filter off. It returns an empty list for no rows and null on
        /// failure.
        /// </summary>
        public static List<CL_ProdFornec> buscaRelacaoProdutos(int forcod, String estcod, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); 
                
                Conn = new NpgsqlConnection(Conexao.CONEXAO);


                // The always-true p_id>=0 condition lets each optional filter be appended as " AND
                // ..." without tracking whether a WHERE already exists. For example, forcod 5 with
                // estcod "" yields "... WHERE p_id>=0 AND prod_fornec.p_fornec=@p_fornec".
                string stSQL = @"SELECT * FROM prod_fornec LEFT JOIN particip on p_cod=prod_fornec.p_fornec WHERE p_id>=0";

                if (forcod != 0)
                {
                    stSQL += @" AND prod_fornec.p_fornec=@p_fornec";
                }

                if (estcod != "")
                {
                    stSQL += @" AND p_estcod=@p_estcod";
                }

                NpgsqlCommand cmd = new NpgsqlCommand(stSQL, Conn);
                // Both parameters are added whether or not their filter was appended to the SQL
                // text.
                cmd.Parameters.AddWithValue("p_estcod", estcod);
                cmd.Parameters.AddWithValue("p_fornec", forcod);

                List<CL_ProdFornec> lstProdFor = new List<CL_ProdFornec>();
                // Unlike the other methods, the connection setup also sits inside the try, so
                // setup errors are logged and yield null too.
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstProdFor.Add(new CL_ProdFornec(dr));
                    }
                    dr.Close();
                    return lstProdFor;
                }
                else
                {
                    return lstProdFor;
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
                    Conn.Close();
            }
        }



        /// <summary>
        /// Records a supplier-to-product link unless one already exists. cod_ant is stored as
        /// p_codfor, est_cod as p_estcod, est_nome as p_estnome and nomeAntes as p_estnomeant.
        /// </summary>
        public static String gravaProd(string cod_ant, string est_cod, int p_clicod, string est_nome, String nomeAntes, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); 
            
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                // The existence check matches on four columns: p_estcod, p_codfor, p_fornec and
                // p_estnomeant. p_estnome is not compared, so a link differing only in that name
                // counts as existing.
                NpgsqlCommand cmd = new NpgsqlCommand(@"SELECT p_id FROM prod_fornec WHERE p_estcod=@est_cod AND p_codfor=@cod_ant AND p_fornec=@p_fornec AND p_estnomeant=@p_estnomeant", Conn);

                cmd.Parameters.AddWithValue("est_cod", est_cod);
                cmd.Parameters.AddWithValue("cod_ant", cod_ant);
                cmd.Parameters.AddWithValue("p_fornec", p_clicod);
                cmd.Parameters.AddWithValue("p_estnomeant", nomeAntes);

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // The reader must be closed before cmd1 runs on the same connection; an
                    // existing link returns "OK" without any insert.
                    dr.Close();
                    return "OK";
                }
                else
                {
                    dr.Close();


                    NpgsqlCommand cmd1 = new NpgsqlCommand(@"INSERT INTO prod_fornec
                                                    (p_fornec, p_estcod, p_codfor, p_estnome, p_codend,p_estnomeant) 
                                                    VALUES (@p_fornec, @p_estcod, @p_codfor, @p_estnome, @p_codend, @p_estnomeant)", Conn);

                    cmd1.Parameters.AddWithValue("p_fornec", p_clicod);
                    cmd1.Parameters.AddWithValue("p_estcod", est_cod);
                    cmd1.Parameters.AddWithValue("p_codfor", cod_ant);
                    cmd1.Parameters.AddWithValue("p_estnome", est_nome);
                    // p_codend is always written as 0 by this insert.
                    cmd1.Parameters.AddWithValue("p_codend", 0);
                    cmd1.Parameters.AddWithValue("p_estnomeant", nomeAntes);
                    cmd1.ExecuteScalar();
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The caller receives the exception text instead of "OK", so any value other than
                // "OK" signals failure.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }


        }
    }
}
