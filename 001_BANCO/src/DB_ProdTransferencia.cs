/*
 * Handles the product rows of a transfer in the prod_transferencia table. It deletes one row,
 * inserts one, lists the rows of a transfer with details joined from related tables, and updates
 * prices in bulk. Each method builds its connection from the caller's con string via
 * DB_Funcoes.DesmontaConexao and montaDAO, puts it in the shared static Conn, and closes it in
 * finally. Only the price update uses a transaction, which ties the per-row updates and a
 * caller-supplied statement together so they are committed as one unit. Errors are logged with
 * DB_Funcoes.gravaErro. The write methods then return the exception text instead of "OK", and the
 * list returns null.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_ProdTransferencia : Conexao
    {
        /// <summary>
        /// Shared by all methods. Each call overwrites it, so it holds only the latest call's
        /// connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //EXCLUI PRODUTOS
        public static string excluiProdTransf(CL_ProdTransferencia objProdTransf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // The command is created before Open; it needs only the connection object, not an
                // open connection.
                NpgsqlCommand cmdT = new NpgsqlCommand("DELETE FROM prod_transferencia WHERE p_id=@p_id", Conn);
                cmdT.Parameters.AddWithValue("p_id", objProdTransf.p_id);
                Conn.Open();
                // No row count is checked, so a p_id with no row still returns "OK".
                cmdT.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //ATUALIZA PRECOS
        public static string atualizaPrecoTransferencia(List<CL_ProdTransferencia> objListProdTransf, string sqlProd, string con)
        {
            // Here the connection setup sits inside try, so a failure while building or opening
            // the connection is also logged and returned as text.
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                Conn.Open();

                // Every statement below runs on this transaction, so none of them is made
                // permanent until Commit succeeds.
                NpgsqlTransaction t = Conn.BeginTransaction();

                // One UPDATE runs per item, matched by p_id. With an empty list, only the sqlProd
                // statement runs.
                foreach (CL_ProdTransferencia p in objListProdTransf)
                {
                    string sql = "UPDATE prod_transferencia SET p_unitario=@p_unitario, p_preco=@p_preco WHERE p_id=@p_id";

                    string tempo = DateTime.Now.ToShortTimeString();
                    // Passing t enlists the command in the transaction, so its update is committed
                    // together with the others.
                    NpgsqlCommand cmdN = new NpgsqlCommand(sql, Conn, t);
                    cmdN.Parameters.AddWithValue("p_unitario", p.p_unitario);
                    cmdN.Parameters.AddWithValue("p_preco", p.p_preco);
                    cmdN.Parameters.AddWithValue("p_id", p.p_id);                  
                    cmdN.ExecuteScalar();
                }

                /** Atualiza o preco de compra dos produtos **/
                NpgsqlCommand cmdS = new NpgsqlCommand(sqlProd, Conn, t);
                // sqlProd is executed as given, as the caller's own SQL. It runs after all item
                // updates and inside the same transaction.
                cmdS.ExecuteScalar();

                // Commit is reached only if every statement succeeded. An exception skips it, and
                // the finally block closes the connection with the transaction uncommitted.
                t.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //GRAVA PRODUTOS
        public static string gravaProdTransf(CL_ProdTransferencia objProdTransf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // p_id is not among the inserted columns, so its value on the object is not
                // written.
                NpgsqlCommand cmdT = new NpgsqlCommand("INSERT INTO prod_transferencia(p_idtransf, p_data, p_estcod, p_tpprod, p_ngrupo, p_nsgrup, p_qtdade, p_preco, p_unitario,p_usuario, p_estcodfab, p_estnome, p_fornec) VALUES (@p_idtransf, @p_data, @p_estcod, @p_tpprod, @p_ngrupo, @p_nsgrup, @p_qtdade, @p_preco, @p_unitario, @p_usuario, @p_estcodfab, @p_estnome, @p_fornec)", Conn);
                cmdT.Parameters.AddWithValue("p_idtransf", objProdTransf.p_idtransf);
                cmdT.Parameters.AddWithValue("p_data", objProdTransf.p_data);
                cmdT.Parameters.AddWithValue("p_estcod", objProdTransf.p_estcod);
                cmdT.Parameters.AddWithValue("p_tpprod", objProdTransf.p_tpprod);
                // p_nsgrup is added before p_ngrupo, unlike the SQL order. Binding is by parameter
                // name, so the order of the Add calls has no effect.
                cmdT.Parameters.AddWithValue("p_nsgrup", objProdTransf.p_nsgrup);
                cmdT.Parameters.AddWithValue("p_ngrupo", objProdTransf.p_ngrupo);
                cmdT.Parameters.AddWithValue("p_qtdade", objProdTransf.p_qtdade);
                cmdT.Parameters.AddWithValue("p_preco", objProdTransf.p_preco);
                cmdT.Parameters.AddWithValue("p_unitario", objProdTransf.p_unitario);
                cmdT.Parameters.AddWithValue("p_usuario", objProdTransf.p_usuario);
                cmdT.Parameters.AddWithValue("p_estcodfab", objProdTransf.p_estcodfab);
                cmdT.Parameters.AddWithValue("p_estnome", objProdTransf.p_estnome);
                cmdT.Parameters.AddWithValue("p_fornec", objProdTransf.p_fornec);
                // Open happens only after all parameters are set, so the INSERT is the only
                // statement sent on this connection.
                Conn.Open();
                cmdT.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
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
        public static List<CL_ProdTransferencia> listar(int n_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;

            // The LEFT JOINs keep every product row of the transfer even when no est, clasite,
            // composic or unmedida row matches; the joined columns then arrive as nulls in the
            // reader given to CL_ProdTransferencia. An est row matches only when p_estcod,
            // p_ngrupo and p_nsgrup all equal its columns, and results are ordered by p_id.
            sql = "SELECT * FROM prod_transferencia LEFT JOIN est ON p_estcod=est_cod AND p_ngrupo=est_ngrupo AND p_nsgrup=est_nsgrup LEFT JOIN clasite ON est_cfisc=cf_codigo LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup LEFT JOIN unmedida ON est_unid=u_unid WHERE p_idtransf=@n_id ORDER BY p_id";

            List<CL_ProdTransferencia> listProdTransf = new List<CL_ProdTransferencia>();
            NpgsqlCommand cmdS = new NpgsqlCommand(sql, Conn);
            cmdS.Parameters.AddWithValue("n_id", n_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmdS.ExecuteReader();
                // An empty list means the transfer has no product rows; null means the query
                // failed.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listProdTransf.Add(new CL_ProdTransferencia(dr));
                    }
                    dr.Close();
                    return listProdTransf;
                }
                else
                {
                    return listProdTransf;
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
