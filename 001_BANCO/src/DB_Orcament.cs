/*
 * Reads and writes quote rows of the orcament table, where the lines of one quote share an orc_cod
 * code and each has its own orc_id. Every method first passes con to DB_Funcoes.DesmontaConexao,
 * rebuilds Conexao.CONEXAO with montaDAO, and stores a fresh NpgsqlConnection in the static Conn.
 * It then runs one statement and closes the connection in finally. Queries return a list of
 * CL_Orcament, empty when nothing matches and null on error; writes return "OK" or the exception
 * text. Every caught error is logged through DB_Funcoes.gravaErro; buscaCod hands out quote codes
 * from a sequence, and gravaOrcamento inserts one line and reports its new orc_id.
 */
using BANCO;
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Inherits Conexao, whose static CONEXAO string every method here overwrites before
    /// connecting, so a call always uses the connection data derived from its own con argument.
    /// </summary>
    public class DB_Orcament : Conexao
    {
        /// <summary>
        /// Shared by all methods of the class and replaced at the start of each call; a method only
        /// uses the instance it has just created.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists quote lines dated from dataI to dataF, both ends included, each numeric filter
        /// being skipped when its value is 0; tipo "S" keeps lines with orc_pedido equal to 0, "C"
        /// keeps lines with orc_pedido above 0, and any other value, null included, keeps both.
        /// </summary>
        public static List<CL_Orcament> pesquisaOrcament(DateTime dataI, DateTime dataF, int clicod, int codend, int vend, String tipo, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
            DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The join to particip is inner, so a line whose orc_codcli has no particip row is
            // left out; the remaining joins are left joins, so a missing address, convenio, condic
            // or tribut row only leaves those columns null.
            String sql = "SELECT * FROM orcament JOIN particip ON orc_codcli = p_cod LEFT JOIN part_compl ON orc_codend=pc_codigo LEFT JOIN  convenio ON orc_vend=con_cod LEFT JOIN condic ON orc_condic=c_cod LEFT JOIN tribut ON c_tribut=tri_cod WHERE orc_data >= @dataI and orc_data<= @dataF";

            // Só cliente
            if (clicod != 0)
            {
                // Example: clicod 25, codend 0, vend 0 and tipo "S" give the base query followed
                // by " and orc_codcli = @clicod AND orc_pedido=0 ORDER BY orc_cod".
                sql = sql + " and orc_codcli = @clicod";
            }

            // Só endereco
            if (codend != 0)
            {
                // codend is compared with orc_codend, the same column joined to part_compl above.
                sql = sql + " and orc_codend = @codend";
            }

            // Só vendedor
            if (vend != 0)
            {
                sql = sql + " and orc_vend = @vend";
            }

            // Só orcamento
            if (tipo == "S")
            {
                // Each appended clause begins with a space because it is concatenated directly
                // onto the end of the previous text.
                sql = sql + " AND orc_pedido=0";
            }
            else
                // Só Pedido
                if (tipo == "C")
                {
                    sql = sql + " AND orc_pedido>0";
                }

            // Appended last so it follows every optional filter; adding a filter after this line
            // would put it after ORDER BY.
            sql = sql + " ORDER BY orc_cod";

            List<CL_Orcament> listaOrcament = new List<CL_Orcament>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All five values are bound whatever clauses were appended; the filters reach the
            // server as parameters, not as text inside the SQL.
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("codend", codend);
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                // Opening inside try means a connection failure is logged and answered with null
                // rather than thrown to the caller.
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                // With no match the empty list is returned, so an empty list means nothing found
                // while null means the query failed.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row becomes a CL_Orcament through its constructor, which reads the
                        // reader's current row.
                        listaOrcament.Add(new CL_Orcament(dr));
                    }
                    dr.Close();
                    return listaOrcament;
                }
                else
                {
                    return listaOrcament;
                }
            }
            catch (Exception e)
            {

                DB_Funcoes.gravaErro(e.ToString());
                // null is the failure signal for this method; callers have to check for it before
                // using the list.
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
        /// Sets orc_pedido to 0 on every line of quote orcamento, the value that the tipo "S"
        /// filter of pesquisaOrcament selects; an unknown code updates nothing and still returns
        /// "OK".
        /// </summary>
        public static string liberaOrcamento(int orcamento, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                // Built inside try, unlike the query methods, so an error while building the
                // command is also logged and returned as text.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE orcament SET orc_pedido=0 WHERE orc_cod=@orc_cod", Conn);
                cmd.Parameters.AddWithValue("orc_cod", orcamento);
                Conn.Open();
                // The UPDATE has no RETURNING clause, so ExecuteScalar only runs it and its result
                // is ignored.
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
                // When Open itself threw, the state is not Open and Close is skipped.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every line of quote orc_cod in orc_id order, with the same joins as
        /// pesquisaOrcament; an unknown code gives an empty list and an error gives null.
        /// </summary>
        public static List<CL_Orcament> buscaOrcament(int orc_cod, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Ordered by orc_id so lines come back in the order their rows were numbered, whereas
            // pesquisaOrcament orders by orc_cod.
            String sql = "SELECT * FROM orcament JOIN particip ON orc_codcli = p_cod LEFT JOIN part_compl ON orc_codend=pc_codigo LEFT JOIN convenio ON orc_vend=con_cod LEFT JOIN condic ON orc_condic=c_cod LEFT JOIN tribut ON c_tribut=tri_cod WHERE orc_cod=@orc_cod ORDER BY orc_id";
            List<CL_Orcament> listaOrcament = new List<CL_Orcament>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("orc_cod", orc_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaOrcament.Add(new CL_Orcament(dr));
                    }
                    dr.Close();
                    return listaOrcament;
                }
                else
                {
                    return listaOrcament;
                }
            }
            catch (Exception e)
            {

                DB_Funcoes.gravaErro(e.ToString());
                // As in pesquisaOrcament, null here is distinct from the empty list of a code with
                // no lines.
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

        // Excluir produtos do orçamento
        public static String excluiProdutoOrcamento(CL_Orcament objOrcament, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                // Removes a single line: orc_cod picks the quote and orc_codpro, orc_ngrupo,
                // orc_nsgrup and orc_id must all match the object too, so if any of those fields
                // differs from the stored row nothing is deleted and "OK" is still returned.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM orcament WHERE orc_cod=@orc_cod AND orc_codpro=@orc_codpro AND orc_ngrupo=@orc_ngrupo AND orc_nsgrup=@orc_nsgrup AND orc_id=@orc_id", Conn);
                // Parameters are matched by name, so their order here need not follow the order in
                // the SQL.
                cmd.Parameters.AddWithValue("orc_cod", objOrcament.orc_cod);
                cmd.Parameters.AddWithValue("orc_id", objOrcament.orc_id);
                cmd.Parameters.AddWithValue("orc_codpro", objOrcament.orc_codpro);
                cmd.Parameters.AddWithValue("orc_ngrupo", objOrcament.orc_ngrupo);
                cmd.Parameters.AddWithValue("orc_nsgrup", objOrcament.orc_nsgrup);
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The full exception text, stack trace included, goes back to the caller as the
                // result string.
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

        // Excluir orcamento
        public static String excluiOrcamento(CL_Orcament objOrcament, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                // Removes every line sharing orc_cod, that is the whole quote; only orc_cod is
                // read from the object.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM orcament WHERE orc_cod=@orc_cod", Conn);
                cmd.Parameters.AddWithValue("orc_cod", objOrcament.orc_cod);
                Conn.Open();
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        // Altera orçamento
        public static String alteraOrcamento(CL_Orcament objOrcament, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                // The WHERE uses orc_cod only, so these header fields are written to every line of
                // the quote; product, quantity, value and client columns are not in the SET list
                // and keep their stored values.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE orcament SET orc_vend=@orc_vend, orc_veic=@orc_veic, orc_sit=@orc_sit, orc_obs1=@orc_obs1, orc_obs2=@orc_obs2, orc_condic=@orc_condic, orc_valida=@orc_valida, orc_pzent=@orc_pzent, orc_frete=@orc_frete, orc_contat=@orc_contat, orc_pgto=@orc_pgto, orc_garant=@orc_garant, orc_transp=@orc_transp, orc_trnome=@orc_trnome, orc_tpfret=@orc_tpfret, orc_pedido=@orc_pedido, orc_pgto1=@orc_pgto1, orc_pgto2=@orc_pgto2, orc_pgto3=@orc_pgto3, orc_pgto4=@orc_pgto4 WHERE orc_cod=@orc_cod", Conn);
                cmd.Parameters.AddWithValue("orc_cod", objOrcament.orc_cod);
                cmd.Parameters.AddWithValue("orc_vend", objOrcament.orc_vend);
                cmd.Parameters.AddWithValue("orc_veic", objOrcament.orc_veic);
                cmd.Parameters.AddWithValue("orc_sit", objOrcament.orc_sit);
                cmd.Parameters.AddWithValue("orc_obs1", objOrcament.orc_obs1);
                cmd.Parameters.AddWithValue("orc_obs2", objOrcament.orc_obs2);
                cmd.Parameters.AddWithValue("orc_condic", objOrcament.orc_condic);
                cmd.Parameters.AddWithValue("orc_valida", objOrcament.orc_valida);
                cmd.Parameters.AddWithValue("orc_frete", objOrcament.orc_frete);
                cmd.Parameters.AddWithValue("orc_contat", objOrcament.orc_contat);
                cmd.Parameters.AddWithValue("orc_pgto", objOrcament.orc_pgto);
                cmd.Parameters.AddWithValue("orc_garant", objOrcament.orc_garant);
                cmd.Parameters.AddWithValue("orc_transp", objOrcament.orc_transp);
                cmd.Parameters.AddWithValue("orc_pzent", objOrcament.orc_pzent);
                cmd.Parameters.AddWithValue("orc_trnome", objOrcament.orc_trnome);
                cmd.Parameters.AddWithValue("orc_tpfret", objOrcament.orc_tpfret);
                // orc_pedido is also taken from the object; it is the column liberaOrcamento sets
                // to 0 and pesquisaOrcament filters on.
                cmd.Parameters.AddWithValue("orc_pedido", objOrcament.orc_pedido);
                cmd.Parameters.AddWithValue("orc_pgto1", objOrcament.orc_pgto1);
                cmd.Parameters.AddWithValue("orc_pgto2", objOrcament.orc_pgto2);
                cmd.Parameters.AddWithValue("orc_pgto3", objOrcament.orc_pgto3);
                cmd.Parameters.AddWithValue("orc_pgto4", objOrcament.orc_pgto4);
                // Opened after all twenty parameters are bound, so any failure while binding never
                // opens a connection.
                Conn.Open();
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        // Grava orçamento
        public static String gravaOrcamento(CL_Orcament objOrcament, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                // Inserts one quote line carrying both header and product fields; RETURNING orc_id
                // sends the new row's id back as a one-row result, read below.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO orcament (orc_cod, orc_vend, orc_codcli, orc_codpro, orc_tpprod, orc_ngrupo, orc_nsgrup, orc_qtd, orc_data, orc_pronom, orc_clinom, orc_valor, orc_bruto, orc_veic, orc_sit, orc_vl1, orc_vl2, orc_vl3, orc_vl4, orc_obs1, orc_obs2, orc_dalbetor, orc_movdig, orc_cliant, orc_condic, orc_valida, orc_pzent, orc_frete, orc_contat, orc_pgto, orc_garant, orc_transp, orc_trnome, orc_refer, orc_vlripi, orc_basest, orc_icmst, orc_pedido, orc_dimens, orc_desc1, orc_desc2, orc_desc3, orc_desc4, orc_desc5, orc_desc6, orc_desc7, orc_desc8, orc_desc9, orc_desc10, orc_refdes, orc_peso, orc_tpfret, orc_tfped, orc_tfnvda, orc_qtdped, orc_trfped, orc_cnpj, orc_iest, orc_codend, orc_ocpa, orc_pcdesc, orc_vldesc, orc_tribut, orc_pericm, orc_ende, orc_fone, orc_cida, orc_bairro, orc_uf, orc_cep, orc_pgto1, orc_pgto2, orc_pgto3, orc_pgto4) VALUES(@orc_cod, @orc_vend, @orc_codcli, @orc_codpro, @orc_tpprod, @orc_ngrupo, @orc_nsgrup, @orc_qtd, @orc_data, @orc_pronom, @orc_clinom, @orc_valor, @orc_bruto, @orc_veic, @orc_sit, @orc_vl1, @orc_vl2, @orc_vl3, @orc_vl4, @orc_obs1, @orc_obs2, @orc_dalbetor, @orc_movdig, @orc_cliant, @orc_condic, @orc_valida, @orc_pzent, @orc_frete, @orc_contat, @orc_pgto, @orc_garant, @orc_transp, @orc_trnome, @orc_refer, @orc_vlripi, @orc_basest, @orc_icmst, @orc_pedido, @orc_dimens, @orc_desc1, @orc_desc2, @orc_desc3, @orc_desc4, @orc_desc5, @orc_desc6, @orc_desc7, @orc_desc8, @orc_desc9, @orc_desc10, @orc_refdes, @orc_peso, @orc_tpfret, @orc_tfped, @orc_tfnvda, @orc_qtdped, @orc_trfped, @orc_cnpj, @orc_iest, @orc_codend, @orc_ocpa, @orc_pcdesc, @orc_vldesc, @orc_tribut, @orc_pericm, @orc_ende, @orc_fone, @orc_cida, @orc_bairro, @orc_uf, @orc_cep, @orc_pgto1, @orc_pgto2, @orc_pgto3, @orc_pgto4) returning orc_id", Conn);
                // Repeated for each line of a quote with the same orc_cod, which is how
                // buscaOrcament and excluiOrcamento later find all lines together.
                cmd.Parameters.AddWithValue("orc_cod", objOrcament.orc_cod);
                cmd.Parameters.AddWithValue("orc_vend", objOrcament.orc_vend);
                cmd.Parameters.AddWithValue("orc_codcli", objOrcament.orc_codcli);
                cmd.Parameters.AddWithValue("orc_codpro", objOrcament.orc_codpro);
                cmd.Parameters.AddWithValue("orc_tpprod", objOrcament.orc_tpprod);
                cmd.Parameters.AddWithValue("orc_ngrupo", objOrcament.orc_ngrupo);
                cmd.Parameters.AddWithValue("orc_nsgrup", objOrcament.orc_nsgrup);
                cmd.Parameters.AddWithValue("orc_qtd", objOrcament.orc_qtd);
                cmd.Parameters.AddWithValue("orc_data", objOrcament.orc_data);
                cmd.Parameters.AddWithValue("orc_pronom", objOrcament.orc_pronom);
                // The column orc_clinom is filled from the property orc_clinome, the only place
                // where the two names differ.
                cmd.Parameters.AddWithValue("orc_clinom", objOrcament.orc_clinome);
                cmd.Parameters.AddWithValue("orc_valor", objOrcament.orc_valor);
                cmd.Parameters.AddWithValue("orc_bruto", objOrcament.orc_bruto);
                cmd.Parameters.AddWithValue("orc_veic", objOrcament.orc_veic);
                cmd.Parameters.AddWithValue("orc_sit", objOrcament.orc_sit);
                cmd.Parameters.AddWithValue("orc_vl1", objOrcament.orc_vl1);
                cmd.Parameters.AddWithValue("orc_vl2", objOrcament.orc_vl2);
                cmd.Parameters.AddWithValue("orc_vl3", objOrcament.orc_vl3);
                cmd.Parameters.AddWithValue("orc_vl4", objOrcament.orc_vl4);
                cmd.Parameters.AddWithValue("orc_obs1", objOrcament.orc_obs1);
                cmd.Parameters.AddWithValue("orc_obs2", objOrcament.orc_obs2);
                cmd.Parameters.AddWithValue("orc_dalbetor", objOrcament.orc_dalbetor);
                cmd.Parameters.AddWithValue("orc_movdig", objOrcament.orc_movdig);
                cmd.Parameters.AddWithValue("orc_cliant", objOrcament.orc_cliant);
                cmd.Parameters.AddWithValue("orc_condic", objOrcament.orc_condic);
                cmd.Parameters.AddWithValue("orc_valida", objOrcament.orc_valida);
                cmd.Parameters.AddWithValue("orc_frete", objOrcament.orc_frete);
                cmd.Parameters.AddWithValue("orc_contat", objOrcament.orc_contat);
                cmd.Parameters.AddWithValue("orc_pgto", objOrcament.orc_pgto);
                cmd.Parameters.AddWithValue("orc_garant", objOrcament.orc_garant);
                cmd.Parameters.AddWithValue("orc_transp", objOrcament.orc_transp);
                cmd.Parameters.AddWithValue("orc_pzent", objOrcament.orc_pzent);
                cmd.Parameters.AddWithValue("orc_trnome", objOrcament.orc_trnome);
                cmd.Parameters.AddWithValue("orc_refer", objOrcament.orc_refer);
                cmd.Parameters.AddWithValue("orc_vlripi", objOrcament.orc_vlripi);
                cmd.Parameters.AddWithValue("orc_basest", objOrcament.orc_basest);
                cmd.Parameters.AddWithValue("orc_icmst", objOrcament.orc_icmst);
                // orc_pedido is stored as given; pesquisaOrcament later treats 0 as a quote still
                // open and any value above 0 as one that has become an order.
                cmd.Parameters.AddWithValue("orc_pedido", objOrcament.orc_pedido);
                cmd.Parameters.AddWithValue("orc_dimens", objOrcament.orc_dimens);
                cmd.Parameters.AddWithValue("orc_desc1", objOrcament.orc_desc1);
                cmd.Parameters.AddWithValue("orc_desc2", objOrcament.orc_desc2);
                cmd.Parameters.AddWithValue("orc_desc3", objOrcament.orc_desc3);
                cmd.Parameters.AddWithValue("orc_desc4", objOrcament.orc_desc4);
                cmd.Parameters.AddWithValue("orc_desc5", objOrcament.orc_desc5);
                cmd.Parameters.AddWithValue("orc_desc6", objOrcament.orc_desc6);
                cmd.Parameters.AddWithValue("orc_desc7", objOrcament.orc_desc7);
                cmd.Parameters.AddWithValue("orc_desc8", objOrcament.orc_desc8);
                cmd.Parameters.AddWithValue("orc_desc9", objOrcament.orc_desc9);
                cmd.Parameters.AddWithValue("orc_desc10", objOrcament.orc_desc10);
                cmd.Parameters.AddWithValue("orc_refdes", objOrcament.orc_refdes);
                cmd.Parameters.AddWithValue("orc_peso", objOrcament.orc_peso);
                cmd.Parameters.AddWithValue("orc_tpfret", objOrcament.orc_tpfret);
                cmd.Parameters.AddWithValue("orc_tfped", objOrcament.orc_tfped);
                cmd.Parameters.AddWithValue("orc_tfnvda", objOrcament.orc_tfnvda);
                cmd.Parameters.AddWithValue("orc_qtdped", objOrcament.orc_qtdped);
                cmd.Parameters.AddWithValue("orc_trfped", objOrcament.orc_trfped);
                cmd.Parameters.AddWithValue("orc_cnpj", objOrcament.orc_cnpj);
                cmd.Parameters.AddWithValue("orc_iest", objOrcament.orc_iest);
                cmd.Parameters.AddWithValue("orc_codend", objOrcament.orc_codend);
                cmd.Parameters.AddWithValue("orc_ocpa", objOrcament.orc_ocpa);
                cmd.Parameters.AddWithValue("orc_pcdesc", objOrcament.orc_pcdesc);
                cmd.Parameters.AddWithValue("orc_vldesc", objOrcament.orc_vldesc);
                cmd.Parameters.AddWithValue("orc_tribut", objOrcament.orc_tribut);
                cmd.Parameters.AddWithValue("orc_pericm", objOrcament.orc_pericm);
                cmd.Parameters.AddWithValue("orc_ende", objOrcament.orc_ende);
                cmd.Parameters.AddWithValue("orc_fone", objOrcament.orc_fone);
                cmd.Parameters.AddWithValue("orc_cida", objOrcament.orc_cida);
                cmd.Parameters.AddWithValue("orc_bairro", objOrcament.orc_bairro);
                cmd.Parameters.AddWithValue("orc_uf", objOrcament.orc_uf);
                cmd.Parameters.AddWithValue("orc_cep", objOrcament.orc_cep);
                cmd.Parameters.AddWithValue("orc_pgto1", objOrcament.orc_pgto1);
                cmd.Parameters.AddWithValue("orc_pgto2", objOrcament.orc_pgto2);
                cmd.Parameters.AddWithValue("orc_pgto3", objOrcament.orc_pgto3);
                cmd.Parameters.AddWithValue("orc_pgto4", objOrcament.orc_pgto4);
                // Opened only after all parameters are bound, which is the same order every write
                // method here follows.
                Conn.Open();
                // ExecuteReader rather than ExecuteScalar, so the returned column can be read by
                // its name.
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if(dr.HasRows)
                {
                    if(dr.Read())
                    {
                        // The id follows "OK" with no separator, for example orc_id 57 gives
                        // "OK57", so the number is the text after the first two characters.
                        return "OK"+Convert.ToInt32(dr["orc_id"]);
                    }
                    else
                    {
                        // This message is returned without a call to gravaErro, unlike the catch
                        // path below.
                        return "Erro ao identificar o ID";
                    }
                }
                else
                {
                    return "Erro ao identificar o ID";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failed insert, such as a type or constraint error, ends here with the
                // exception text returned in place of "OK".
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

        // Retorna o próximo código de orçamento
        public static int buscaCod(String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Each call takes its own number from the sequence, so two quotes started at the same
            // time never share a code.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT nextval('orcament_orc_cod_seq') AS orc_cod", Conn);
            cmd.Parameters.AddWithValue("data", DateTime.Now.ToShortDateString());
            try
            {
                Conn.Open();

                // nextval advances the sequence even if no quote is ever saved with the code it
                // returns, so quote codes can have gaps.
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // nextval yields a bigint; once it passes Int32.MaxValue, Convert.ToInt32
                        // throws OverflowException and control moves to the catch.
                        return Convert.ToInt32(dr["orc_cod"]);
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // 0 signals failure to the caller and is never a valid next code, since the
                // sequence starts at 1.
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    // Runs on every path, including the early returns inside try, so the
                    // connection is closed before the caller gets the code.
                    Conn.Close();
                }
            }
        }
    }
}
