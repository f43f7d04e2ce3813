/*
 * Writes and reads rows of the naovenda table. gravaNaovenda inserts one row copied field by field
 * from a CL_Naovenda. gravaSolicitacaoSugestao turns the items of a suggestion that have a
 * positive purchase quantity into solicitation rows, then deletes that suggestion, all in one
 * transaction. buscaSolicProdutos lists rows with est_motivo 'S' in a date range, with optional
 * seller and pending filters, joined to convenio. Each method rebuilds the connection from con
 * into the static Conn and closes it in finally.
 */
using System;
using System.Collections.Generic;

using CLASSE;
using Npgsql;
using System.Data;

namespace BANCO
{
    public class DB_Naovenda : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Grava solicitação de compra
        /// </summary>
        /// <param name="objNaovenda"></param>
        /// <param name="con"></param>
        /// <returns>Retorna ok caso a operação seja realizada com sucesso ou mensagem de erro</returns>
        public static string gravaNaovenda(CL_Naovenda objNaovenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            
            try
            {
                Conn.Open();
                // The 21 column names and parameter names match one to one; a new column needs the
                // same name in the column list, in VALUES and in a matching AddWithValue.
                NpgsqlCommand Cmd = new NpgsqlCommand("INSERT INTO naovenda (est_clicod, est_clnome, est_cnpj, est_cod, est_data, est_fone, est_forma, est_tipo, est_iest, est_motivo, est_ngrupo, est_nome, est_nsgrup, est_obs, est_qtocpa, est_pcven, est_qtdade, est_tpprod, est_infsol, est_vend, est_servda) VALUES (@est_clicod, @est_clnome, @est_cnpj, @est_cod, @est_data, @est_fone, @est_forma, @est_tipo, @est_iest, @est_motivo, @est_ngrupo, @est_nome, @est_nsgrup, @est_obs, @est_qtocpa, @est_pcven, @est_qtdade, @est_tpprod, @est_infsol, @est_vend, @est_servda)", Conn);
                Cmd.Parameters.AddWithValue("est_clicod", objNaovenda.est_clicod);
                Cmd.Parameters.AddWithValue("est_clnome", objNaovenda.est_clnome);
                Cmd.Parameters.AddWithValue("est_cnpj", objNaovenda.est_cnpj);
                Cmd.Parameters.AddWithValue("est_cod", objNaovenda.est_cod);
                Cmd.Parameters.AddWithValue("est_data", objNaovenda.est_data);
                Cmd.Parameters.AddWithValue("est_fone", objNaovenda.est_fone);
                Cmd.Parameters.AddWithValue("est_forma", objNaovenda.est_forma);
                Cmd.Parameters.AddWithValue("est_tipo", objNaovenda.est_tipo);
                Cmd.Parameters.AddWithValue("est_iest", objNaovenda.est_iest);
                Cmd.Parameters.AddWithValue("est_motivo", objNaovenda.est_motivo);
                Cmd.Parameters.AddWithValue("est_ngrupo", objNaovenda.est_ngrupo);
                Cmd.Parameters.AddWithValue("est_nome", objNaovenda.est_nome);
                Cmd.Parameters.AddWithValue("est_nsgrup", objNaovenda.est_nsgrup);
                Cmd.Parameters.AddWithValue("est_obs", objNaovenda.est_obs);
                Cmd.Parameters.AddWithValue("est_qtocpa", objNaovenda.est_qtocpa);
                Cmd.Parameters.AddWithValue("est_pcven", objNaovenda.est_pcven);
                Cmd.Parameters.AddWithValue("est_qtdade", objNaovenda.est_qtdade);
                Cmd.Parameters.AddWithValue("est_tpprod", objNaovenda.est_tpprod);
                Cmd.Parameters.AddWithValue("est_infsol", objNaovenda.est_infsol);
                Cmd.Parameters.AddWithValue("est_vend", objNaovenda.est_vend);
                Cmd.Parameters.AddWithValue("est_servda", objNaovenda.est_servda);

                // ExecuteScalar runs the insert and its result is discarded; success is reported
                // only through the "OK" return.
                Cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // On failure the full exception text is returned instead of "OK", so callers must
                // compare against "OK" exactly.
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


        /// <summary>
        /// Grava solicitação de compra na tabela NAOVENDA de acordo com a lista que é enviada
        /// </summary>
        /// <param name="objListEst">Lista de produtos da Solicitacao de Compra</param>
        /// <param name="con">Conexão</param>
        /// <returns>Retorna OK caso tudo dê certo, caso contrário retorna descrição do erro</returns>
        public static string gravaSolicitacaoSugestao(List<CL_Est> objListEst, int nidsug, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Opened outside the try, so a connection failure propagates to the caller instead of
            // being logged and turned into the error message below.
            Conn.Open();

            NpgsqlTransaction Trans = Conn.BeginTransaction();

            try
            {
                string SQL = "";

                SQL = "INSERT INTO naovenda (est_cod, est_data, est_forma, est_tipo, est_ngrupo, est_nome, est_nsgrup, est_qtocpa, est_tpprod, est_tpoper) ";
                SQL = SQL + "VALUES (@est_cod, @est_data, @est_forma, @est_tipo, @est_ngrupo, @est_nome, @est_nsgrup, @est_qtocpa, @est_tpprod, @est_tpoper )";

                foreach (CL_Est item in objListEst)
                {
                    // Items with zero or negative est_qtdecompra are skipped; for example,
                    // quantities 5, 0 and 2 give two inserted rows. The suggestion is deleted even
                    // when no item qualified.
                    if(item.est_qtdecompra > 0)
                    {
                        NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn, Trans);
                        Cmd.Parameters.AddWithValue("est_cod", item.est_cod);
                        // Each row gets the current local time and the fixed values NORMAL, N and
                        // SOLIC.COMPRA; client, seller and est_motivo are not part of this insert.
                        Cmd.Parameters.AddWithValue("est_data", DateTime.Now);
                        Cmd.Parameters.AddWithValue("est_forma", "NORMAL");
                        Cmd.Parameters.AddWithValue("est_tipo", "N");
                        Cmd.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                        Cmd.Parameters.AddWithValue("est_nome", item.est_nome);
                        Cmd.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                        Cmd.Parameters.AddWithValue("est_qtocpa", item.est_qtdecompra);
                        Cmd.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                        Cmd.Parameters.AddWithValue("est_tpoper", "SOLIC.COMPRA");

                        Cmd.ExecuteNonQuery();
                    }
                }

                // The suggestion's product rows are removed before its header; both statements run
                // in one command with the same nidsug parameter, inside the transaction.
                SQL = "DELETE FROM sugestao_produtos where p_idsug=@nidsug; DELETE FROM sugestao_compra WHERE s_id=@nidsug";
                NpgsqlCommand Cmdsug = new NpgsqlCommand(SQL, Conn, Trans);
                Cmdsug.Parameters.AddWithValue("nidsug", nidsug);
                Cmdsug.ExecuteNonQuery();


                // Committed only after all inserts and both deletes, so a failure anywhere rolls
                // back everything and the suggestion remains in place.
                Trans.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                Trans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return "NÃO FOI POSSÍVEL SALVAR SOLICITACAO DE COMPRA, ERRO: " + ex.ToString();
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
        /// Busca solicitações de acordo com filtros informados
        /// </summary>
        /// <param name="datai"></param>
        /// <param name="dataf"></param>
        /// <param name="vend"></param>
        /// <param name="con"></param>
        /// <returns>
        /// 1 Linha = produto
        /// </returns>
        public static List<CL_Naovenda> buscaSolicProdutos(string datai, string dataf, int vend, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string SQL = "";

            // Both date bounds are inclusive, and est_motivo is fixed to 'S'; the LEFT JOIN keeps
            // rows whose est_vend has no convenio.
            SQL = "SELECT * FROM naovenda LEFT JOIN convenio ON est_vend=con_cod WHERE est_data>=@datai AND est_data<=@dataf AND est_motivo='S'";
            // vend 0 means every seller; the est_vend parameter is bound anyway but only
            // referenced when this clause is appended.
            if (vend != 0)
            {
                SQL = SQL + " AND est_vend=@est_vend";
            }
            // tipo "N" keeps only rows without est_ocpa (zero or NULL), and any other value adds
            // no such test. For example, vend 0 with tipo "N" yields the date and motivo tests
            // plus the est_ocpa test.
            if(tipo == "N")
            {
                SQL = SQL + " AND (est_ocpa=0 OR est_ocpa IS NULL)";
            }

            SQL = SQL + " ORDER BY est_data";

            List<CL_Naovenda> objNaovenda = new List<CL_Naovenda>();


            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            // Dates are parsed by Convert.ToDateTime with the current culture before the try, so
            // an unparsable string throws to the caller instead of returning null.
            Cmd.Parameters.AddWithValue("datai", Convert.ToDateTime(datai));
            Cmd.Parameters.AddWithValue("dataf", Convert.ToDateTime(dataf));
            Cmd.Parameters.AddWithValue("est_vend", vend);


            try
            {
                Conn.Open();

                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objNaovenda.Add(new CL_Naovenda(Reader));
                    }
                    Reader.Close();
                    return objNaovenda;
                }
                else
                {
                    return objNaovenda;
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
