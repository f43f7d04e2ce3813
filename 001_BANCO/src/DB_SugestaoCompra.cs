/*
 * Saves and reads purchase suggestions in PostgreSQL, stored as a header row in sugestao_compra
 * plus one sugestao_produtos row per stock item. gravaSugestaoCompra writes the header and its
 * products inside one transaction. When it is given an id above zero, it first deletes that
 * suggestion, so saving an edited suggestion replaces it completely. buscarSugestaoCompra lists
 * the headers whose s_finaliz is 'N'. Both methods pass the caller's connection text to
 * DB_Funcoes.DesmontaConexao, rebuild the shared static Conexao.CONEXAO through montaDAO, and put
 * a new connection into the static Conn, which their finally blocks close.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_SugestaoCompra : Conexao
    {
        /// <summary>
        /// Shared by both methods of this class; each call replaces it with a new connection before
        /// using it.
        /// </summary>
        private static NpgsqlConnection conn;
        public static NpgsqlConnection Conn
        {
            get { return DB_SugestaoCompra.conn; }
            set { DB_SugestaoCompra.conn = value; }
        }
        /// <summary>
        /// Returns "OK" after the commit and a message text otherwise, so callers must compare
        /// strings; errors inside the try block never leave it as exceptions. The new suggestion id
        /// is not returned. An empty objListEst still commits a header with no product rows.
        /// </summary>
        public static String gravaSugestaoCompra(List<CL_Est> objListEst, CL_SugestaoCompra objSugestaoCompra, int nidsug, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Open and BeginTransaction are outside the try, so a failure here is thrown to the
            // caller instead of becoming an error string.
            Conn.Open();
            
            NpgsqlTransaction Trans = Conn.BeginTransaction();
            
            try
            {
                String sql = "";

                // Zero or a negative nidsug means a new suggestion. For an existing one, products
                // are deleted before the header, in the same transaction, so any later failure
                // rolls the deletions back and the old suggestion stays.
                if (nidsug > 0)
                {
                    sql = "DELETE FROM sugestao_produtos where p_idsug=@p_idsug; DELETE FROM sugestao_compra where s_id=@p_idsug ";
                    NpgsqlCommand comand0 = new NpgsqlCommand(sql, Conn, Trans);
                    comand0.Parameters.AddWithValue("p_idsug", nidsug);
                    comand0.ExecuteScalar();
                }

                // s_id is not given here; it is read back through RETURNING, and nidsug is never
                // reused, so a re-saved suggestion ends up under a different id from the one
                // deleted above.
                sql = "INSERT INTO sugestao_compra (s_datai, s_dataf, s_ndias, s_acresc, s_tiposug, s_grupoi, s_grupof, s_sgrupoi, s_sgrupof, "
                    + "s_fornec, s_datamov, s_descrica, s_finaliz) values (@s_datai, @s_dataf, @s_ndias, @s_acresc, @s_tiposug, @s_grupoi, "
                    + "@s_grupof, @s_sgrupoi, @s_sgrupof, @s_fornec, @s_datamov, @s_descrica, @s_finaliz) RETURNING s_id";
                NpgsqlCommand comand = new NpgsqlCommand(sql, Conn, Trans);

                comand.Parameters.AddWithValue("s_datai", objSugestaoCompra.s_datai);
                comand.Parameters.AddWithValue("s_dataf", objSugestaoCompra.s_dataf);
                comand.Parameters.AddWithValue("s_ndias", objSugestaoCompra.s_ndias);
                comand.Parameters.AddWithValue("s_acresc", objSugestaoCompra.s_acresc);
                comand.Parameters.AddWithValue("s_tiposug", objSugestaoCompra.s_tiposug);
                comand.Parameters.AddWithValue("s_grupoi", objSugestaoCompra.s_grupoi);
                comand.Parameters.AddWithValue("s_grupof", objSugestaoCompra.s_grupof);
                comand.Parameters.AddWithValue("s_sgrupoi", objSugestaoCompra.s_sgrupoi);
                comand.Parameters.AddWithValue("s_sgrupof", objSugestaoCompra.s_sgrupof);
                comand.Parameters.AddWithValue("s_fornec", objSugestaoCompra.s_fornec);
                comand.Parameters.AddWithValue("s_datamov", objSugestaoCompra.s_datamov);
                comand.Parameters.AddWithValue("s_descrica", objSugestaoCompra.s_descrica);
                comand.Parameters.AddWithValue("s_finaliz", objSugestaoCompra.s_finaliz);

                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    if (Res.Read())
                    {
                        int ksug = Convert.ToInt32(Res["s_id"]);

                        // The reader must be closed before the product inserts run, because the
                        // connection can have only one open reader at a time.
                        Res.Close();

                        sql = "INSERT INTO sugestao_produtos (p_idsug, p_estcod, p_ngrupo, p_nsgrup, p_tpprod, p_nome, p_unmov, p_qtdsegur, p_totvda, p_qtdatu, p_qtdsug, p_qtdcpa, p_vlrcpa, p_totcpa, p_qtdtrans, p_curva, p_qtd1, p_qtd2, p_qtd3, p_qtd4, p_qtd5, p_qtd6, p_qtd7, p_qtd8, p_qtd9, p_qtd10, p_qtd11, p_qtd12)"
                        + " VALUES (@p_idsug, @p_estcod, @p_ngrupo, @p_nsgrup, @p_tpprod, @p_nome, @p_unmov, @p_qtdsegur, @p_totvda, @p_qtdatu, @p_qtdsug, @p_qtdcpa, @p_vlrcpa, @p_totcpa, @p_qtdtrans, @p_curva, @p_qtd1, @p_qtd2, @p_qtd3, @p_qtd4, @p_qtd5, @p_qtd6, @p_qtd7, @p_qtd8, @p_qtd9, @p_qtd10, @p_qtd11, @p_qtd12)";

                         // Each item gets its own command on the shared transaction. If one insert
                         // fails, control jumps to the catch, which rolls back the header and
                         // every product row inserted before it.
                         foreach (CL_Est est in objListEst)
                         {
                             NpgsqlCommand comand1 = new NpgsqlCommand(sql, Conn, Trans);

                             comand1.Parameters.AddWithValue("p_idsug", ksug);
                             comand1.Parameters.AddWithValue("p_estcod", est.est_cod);
                             comand1.Parameters.AddWithValue("p_ngrupo", est.est_ngrupo);
                             comand1.Parameters.AddWithValue("p_nsgrup", est.est_nsgrup);
                             comand1.Parameters.AddWithValue("p_tpprod", est.est_tpprod);
                             comand1.Parameters.AddWithValue("p_nome", est.est_nome);
                             comand1.Parameters.AddWithValue("p_unmov", est.est_unmov);
                             comand1.Parameters.AddWithValue("p_qtdsegur", est.est_qtseg);
                             comand1.Parameters.AddWithValue("p_totvda", est.est_totalvendas);
                             comand1.Parameters.AddWithValue("p_qtdatu", est.est_qtddisponivel);
                             comand1.Parameters.AddWithValue("p_qtdsug", est.est_sugestao);
                             comand1.Parameters.AddWithValue("p_qtdcpa", est.est_qtdecompra);
                             comand1.Parameters.AddWithValue("p_vlrcpa", est.est_medio);
                             // The total purchase value is quantity times average cost, e.g.
                             // est_qtdecompra 12 and est_medio 3.50 give 42.00.
                             comand1.Parameters.AddWithValue("p_totcpa", est.est_qtdecompra * est.est_medio);
                             comand1.Parameters.AddWithValue("p_qtdtrans", est.est_qtdetransferencia);
                             comand1.Parameters.AddWithValue("p_curva", est.est_curva);
                             comand1.Parameters.AddWithValue("p_qtd1", est.est_vendames1);
                             comand1.Parameters.AddWithValue("p_qtd2", est.est_vendames2);
                             comand1.Parameters.AddWithValue("p_qtd3", est.est_vendames3);
                             comand1.Parameters.AddWithValue("p_qtd4", est.est_vendames4);
                             comand1.Parameters.AddWithValue("p_qtd5", est.est_vendames5);
                             comand1.Parameters.AddWithValue("p_qtd6", est.est_vendames6);
                             comand1.Parameters.AddWithValue("p_qtd7", est.est_vendames7);
                             comand1.Parameters.AddWithValue("p_qtd8", est.est_vendames8);
                             comand1.Parameters.AddWithValue("p_qtd9", est.est_vendames9);
                             comand1.Parameters.AddWithValue("p_qtd10", est.est_vendames10);
                             comand1.Parameters.AddWithValue("p_qtd11", est.est_vendames11);
                             comand1.Parameters.AddWithValue("p_qtd12", est.est_vendames12);

                             comand1.ExecuteNonQuery();
                         }

                        Trans.Commit();

                        return "OK";
                    }
                    else
                    {
                        // Reached only when the INSERT returned no readable id row; rolling back
                        // also undoes any deletion done for nidsug.
                        Trans.Rollback();
                        return "NAO FOI POSSIVEL LER ID";
                    }
                }
                else
                {
                    Trans.Rollback();
                    return "NAO FOI POSSIVEL LER ID";
                }
            }
            catch (Exception e)
            {
                // Undoes the deletions and inserts together. The error is logged through
                // DB_Funcoes.gravaErro, and its full text is appended to the returned message.
                Trans.Rollback();
                DB_Funcoes.gravaErro(e.ToString());
                return "NÃO FOI POSSÍVEL SALVAR SUGESTAO DE COMPRA, ERRO: " + e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every header with s_finaliz = 'N', in s_id order. The result is an empty list
        /// when none match and null when an error was logged, so callers must tell null from empty.
        /// </summary>
        public static List<CL_SugestaoCompra> buscarSugestaoCompra(String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            String sql = "SELECT * FROM sugestao_compra WHERE s_finaliz='N' " 
                        +" ORDER BY s_id";
            List<CL_SugestaoCompra> List = new List<CL_SugestaoCompra>();

            NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)//SE TIVER ALGO
                {
                    while (Res.Read()) 
                    {
                        // Each row is built by the CL_SugestaoCompra constructor from the reader's
                        // current position.
                        List.Add(new CL_SugestaoCompra(Res));
                    }

                    Res.Close();
                    return List;
                }
                else//SE NAO TIVER NADA
                {
                    return List;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
