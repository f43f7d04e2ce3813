/*
 * Reads and writes order line rows in the pedidos table of a PostgreSQL database through Npgsql,
 * often joined to the pedido header row where ped_cod = p_cod and to participant, condition, group
 * and branch tables. Every method sets up the same way: the caller's con string goes to
 * DB_Funcoes.DesmontaConexao, Conexao.CONEXAO is rebuilt by Conexao.montaDAO from its current
 * value, and a new connection is stored in the shared static Conn, which a finally block closes if
 * it is open. Write methods return "OK", or "OK - " plus the new id, on success and the exception
 * text on failure. Some writes run in a transaction that is rolled back on error; others run the
 * statement directly. Read methods log any exception with DB_Funcoes.gravaErro and then return
 * null, 0, -1 or an empty string.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// All members are static and share the inherited Conexao.CONEXAO string, so no instance is
    /// created. Each call rebuilds the connection string and the connection before it touches the
    /// database.
    /// </summary>
    public class DB_Pedidos : Conexao
    {

        /// <summary>
        /// Holds the connection of the most recent call. Every method assigns a new
        /// NpgsqlConnection here before use, so each call replaces the object the previous call
        /// stored. Before the first call it is null.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }


        /**************************
         * EXCLUIR ITEM DO PEDIDO
        **************************/
        public static string excluiProdutoPedidos(string est_cod, int ped_cod, string dalbetor, int ped_id, string hist, string con)
        {
            // Removes one item line from an order and writes a hist_usuario row with the user,
            // time and justification, in one transaction. The setup order matters: DesmontaConexao
            // receives con first, then montaDAO derives the new CONEXAO from the current one, and
            // only then is the connection built from it.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection is opened and the transaction begun before the try block. A failure
            // at either step throws to the caller instead of being logged and returned as text.
            Conn.Open();
            // The delete and the hist_usuario insert share this transaction. The item is removed
            // only if its record in hist_usuario is also written, and an error in either statement
            // undoes both.
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                //EXLCUI PRODUTO DO PEDIDO
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM pedidos WHERE ped_cod=@ped_cod AND est_cod=@est_cod AND ped_id=@ped_id", Conn, trans);
                // All three keys must match: ped_cod selects the order, est_cod the product and
                // ped_id the row. If nothing matches, no row is removed, but the hist_usuario row
                // is still written and "OK" is returned.
                cmd.Parameters.AddWithValue("ped_cod", ped_cod);
                cmd.Parameters.AddWithValue("est_cod", est_cod);
                cmd.Parameters.AddWithValue("ped_id", ped_id);
                // ExecuteScalar is used only to run the statement, and its result is ignored. The
                // number of deleted rows is not checked.
                cmd.ExecuteScalar();

                // The hist_usuario row names the table as the literal 'pedidos'. It stores
                // dalbetor as h_usuario and the justification text hist as h_justificativa.
                NpgsqlCommand Hist = new NpgsqlCommand("INSERT INTO hist_usuario (h_usuario, h_arquivo, h_descrica, h_data, h_justificativa) VALUES (@email, 'pedidos', @h_descrica, @data, @h_justificativa)", Conn, trans);
                Hist.Parameters.AddWithValue("email", dalbetor);
                // For product "A1" on order 15, the description reads "Exclusão item: A1 do
                // Pedido: 15".
                Hist.Parameters.AddWithValue("h_descrica", "Exclusão item: " + est_cod + " do Pedido: " + ped_cod);
                Hist.Parameters.AddWithValue("data", DateTime.Now);
                Hist.Parameters.AddWithValue("h_justificativa", hist);
                Hist.ExecuteScalar();

                // The commit follows both statements, so an "OK" result means the delete and the
                // hist_usuario row were stored together.
                trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                // The error is logged before Rollback. The log therefore keeps the original
                // exception even if Rollback itself throws from inside the catch.
                DB_Funcoes.gravaErro(e.ToString());
                trans.Rollback();
                // Any result other than "OK" is the full exception text, including its stack
                // trace, because Exception.ToString is returned.
                return e.ToString();
            }
            finally
            {
                // The finally block runs after the return in either branch, so the connection is
                // closed on success and on failure alike.
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }



        /*************************************
         * BUSCA QUANTIDADE QUE ESTÁ PENDENTE
        *************************************/
        public static double BuscaQtdGradePendete(string q_estcod, int q_cor, int q_tamanho, string con)
        {
            // Sums ped_qtpend over every line, across all orders, that has product q_estcod with
            // ped_cor equal to q_cor and ped_tamanh equal to q_tamanho. The result is 0 when
            // nothing matches, when the sum is NULL, or on any error. A 0 therefore does not tell
            // these cases apart.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();
            // An aggregate without GROUP BY returns exactly one row even when no line matches.
            // HasRows is then true, and the empty case shows up as a NULL sum.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT sum(ped_qtpend) as qtdpend FROM pedidos WHERE est_cod=@est_cod AND ped_cor=@ped_cor and ped_tamanh=@ped_tamanh", Conn);
            cmd.Parameters.AddWithValue("est_cod", q_estcod);
            cmd.Parameters.AddWithValue("ped_cor", q_cor);
            cmd.Parameters.AddWithValue("ped_tamanh", q_tamanho);

            try
            {
                // Here Open is inside the try block, so a connection failure is logged and
                // reported as 0 rather than thrown.
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        // Pending quantities of 2 and 3.5 give 5.5. With no matching lines the sum
                        // is NULL, and the DBNull check turns it into 0.
                        return reader["qtdpend"] is DBNull ? 0 : Convert.ToDouble(reader["qtdpend"]);
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCA PEDIDOS DE PRODUTOS NÃO FATURADOS
        ***********************************************/
        public static List<CL_Pedidos> buscaPedidosNaoFaturados(string est_cod, string con)
        {
            // Lists the lines of product est_cod that still have quantity pending (ped_qtpend > 0)
            // and whose ped_mvesto is 'S'. The client name from particip is attached to each line.
            // The result is an empty list when nothing matches and null when the query fails.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos = null;
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();

            // The inner join on pedido drops lines without a header. The LEFT JOIN on particip
            // keeps headers without a participant; p_nome is then NULL, and DBNull.ToString makes
            // it an empty name below.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod LEFT JOIN particip pa ON pe.p_codcli=pa.p_cod WHERE ps.est_cod=@est_cod AND ps.ped_qtpend > 0 AND ps.ped_mvesto='S'", Conn);
            cmd.Parameters.AddWithValue("est_cod", est_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // The CL_Pedidos(reader) constructor fills the line from the current row.
                        // The client name is set afterwards because it comes from the joined
                        // particip table.
                        objPedidos = new CL_Pedidos(reader);
                        objPedidos.ped_clinome = reader["p_nome"].ToString().Trim();
                        listaPedidos.Add(objPedidos);
                    }


                    // An empty list means no line qualified. A null result is kept for failures,
                    // so callers can tell the two apart.
                    return listaPedidos;
                }
                else
                    return listaPedidos;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
         * GRAVAR CÓDIGO DA COMANDA
        ***********************************************/
        public static string gravaComanda(CL_Pedido objPedido, string con)
        {
            // Inserts every item of objPedido.pedidos as a new pedidos row. It then updates the
            // pedido header with the accumulated total, p_comanda, client, condition, name and
            // document fields, and optional table number and note. Everything runs in one
            // transaction, so either all items and the header change are stored or, on any error,
            // none of them are.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            // The transaction is begun outside the try block. If opening or beginning fails, the
            // exception reaches the caller without being logged.
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand cmd = null;
                // With an empty pedidos list the loop does nothing, and the header is still
                // updated with p_total left at the value the object already held.
                string SQLString = "";
                //Grava todos os itens do pedidos
                foreach (CL_Pedidos objPedidos in objPedido.pedidos)
                {
                    // The statement is rebuilt on each pass. It first sets the session date style
                    // to DMY and then inserts all item columns, including ped_vend. The returning
                    // ped_id is produced but not read.
                    SQLString = "set datestyle to 'DMY'; INSERT INTO pedidos(ped_cod, ped_data, est_cod, est_nome, est_nome2, est_nome3, est_nome4, ped_qtdade, ped_preco, ped_qtpend, ped_desc, ped_vldesc, ped_basest, ped_icmst, ped_vlripi, ped_cfisc, ped_tribut, ped_unid, ped_vltabe, ped_vlcust, ped_ean, ped_eantri, ped_comis, ped_peso, ped_pesolq, ped_dalbetor, ped_movdig, ped_refer, ped_rgarma, ped_ngauch, est_tpprod, est_ngrupo, est_nsgrup, ped_nota, ped_qtrec, ped_autori, ped_comis2, ped_comis3, ped_comis4, ped_vistex, ped_cubagem, ped_mvesto, ped_nrlote, ped_fablote, ped_vallote, ped_obs1, ped_obs2, ped_vlrop, ped_acres1, ped_acres2, ped_acres3, ped_acres4, ped_desc1, ped_desc2, ped_desc3, ped_desc4, ped_op, ped_vlropfim, ped_nomeop, ped_imp, ped_hora, ped_vend) VALUES(@ped_cod, @ped_data, @est_cod, @est_nome, @est_nome2, @est_nome3, @est_nome4, @ped_qtdade, @ped_preco, @ped_qtpend, @ped_desc, @ped_vldesc, @ped_basest, @ped_icmst, @ped_vlripi, @ped_cfisc, @ped_tribut, @ped_unid, @ped_vltabe, @ped_vlcust, @ped_ean, @ped_eantri, @ped_comis, @ped_peso, @ped_pesolq, @ped_dalbetor, @ped_movdig, @ped_refer, @ped_rgarma, @ped_ngauch, @est_tpprod, @est_ngrupo, @est_nsgrup, @ped_nota, @ped_qtrec, @ped_autori, @ped_comis2, @ped_comis3, @ped_comis4, @ped_vistex, @ped_cubagem, @ped_mvesto, @ped_nrlote, @ped_fablote, @ped_vallote, @ped_obs1, @ped_obs2, @ped_vlrop, @ped_acres1, @ped_acres2, @ped_acres3, @ped_acres4, @ped_desc1, @ped_desc2, @ped_desc3, @ped_desc4, @ped_op, @ped_vlropfim, @ped_nomeop,@ped_imp, @ped_hora, @ped_vend) returning ped_id";

                    // Each item gets its own command, bound to the shared connection and
                    // transaction, so every insert belongs to the same unit of work.
                    cmd = new NpgsqlCommand(SQLString, Conn, trans);
                    cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                    cmd.Parameters.AddWithValue("ped_data", objPedidos.ped_data);
                    cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                    cmd.Parameters.AddWithValue("est_nome", objPedidos.est_nome);
                    cmd.Parameters.AddWithValue("est_nome2", objPedidos.est_nome2);
                    cmd.Parameters.AddWithValue("est_nome3", objPedidos.est_nome3);
                    cmd.Parameters.AddWithValue("est_nome4", objPedidos.est_nome4);
                    cmd.Parameters.AddWithValue("ped_qtdade", objPedidos.ped_qtdade);
                    cmd.Parameters.AddWithValue("ped_preco", objPedidos.ped_preco);
                    cmd.Parameters.AddWithValue("ped_desc", objPedidos.ped_desc);
                    cmd.Parameters.AddWithValue("ped_vldesc", objPedidos.ped_vldesc);
                    cmd.Parameters.AddWithValue("ped_basest", objPedidos.ped_basest);
                    cmd.Parameters.AddWithValue("ped_qtpend", objPedidos.ped_qtpend);
                    cmd.Parameters.AddWithValue("ped_icmst", objPedidos.ped_icmst);
                    cmd.Parameters.AddWithValue("ped_vlripi", objPedidos.ped_vlripi);
                    cmd.Parameters.AddWithValue("ped_cfisc", objPedidos.ped_cfisc);
                    cmd.Parameters.AddWithValue("ped_tribut", objPedidos.ped_tribut);
                    cmd.Parameters.AddWithValue("ped_unid", objPedidos.ped_unid);
                    cmd.Parameters.AddWithValue("ped_vltabe", objPedidos.ped_vltabe);
                    cmd.Parameters.AddWithValue("ped_vlcust", objPedidos.ped_vlcust);
                    cmd.Parameters.AddWithValue("ped_ean", objPedidos.ped_ean);
                    cmd.Parameters.AddWithValue("ped_eantri", objPedidos.ped_eantri);
                    cmd.Parameters.AddWithValue("ped_comis", objPedidos.ped_comis);
                    cmd.Parameters.AddWithValue("ped_comis2", objPedidos.ped_comis2);
                    cmd.Parameters.AddWithValue("ped_comis3", objPedidos.ped_comis3);
                    cmd.Parameters.AddWithValue("ped_comis4", objPedidos.ped_comis4);
                    cmd.Parameters.AddWithValue("ped_pesolq", objPedidos.ped_pesolq);
                    cmd.Parameters.AddWithValue("ped_peso", objPedidos.ped_peso);
                    cmd.Parameters.AddWithValue("ped_dalbetor", objPedidos.ped_dalbetor);
                    // ped_movdig gets the time of writing, not a value carried by the item.
                    cmd.Parameters.AddWithValue("ped_movdig", DateTime.Now);
                    cmd.Parameters.AddWithValue("ped_refer", objPedidos.ped_refer);
                    cmd.Parameters.AddWithValue("ped_rgarma", objPedidos.ped_rgarma);
                    cmd.Parameters.AddWithValue("ped_ngauch", objPedidos.ped_ngauch);
                    // Only the empty string is mapped to NULL for est_tpprod. Any other value is
                    // passed through as it is.
                    if (objPedidos.est_tpprod == "")
                    {
                        cmd.Parameters.AddWithValue("est_tpprod", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("est_tpprod", objPedidos.est_tpprod);
                    }
                    cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                    cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                    cmd.Parameters.AddWithValue("ped_nota", objPedidos.ped_nota);
                    cmd.Parameters.AddWithValue("ped_qtrec", objPedidos.ped_qtrec);
                    cmd.Parameters.AddWithValue("ped_autori", objPedidos.ped_autori);
                    cmd.Parameters.AddWithValue("ped_vistex", objPedidos.ped_vistex);
                    cmd.Parameters.AddWithValue("ped_cubagem", objPedidos.ped_cubagem);
                    cmd.Parameters.AddWithValue("ped_mvesto", objPedidos.ped_mvesto);
                    cmd.Parameters.AddWithValue("ped_nrlote", objPedidos.ped_nrlote);
                    cmd.Parameters.AddWithValue("ped_fablote", objPedidos.ped_fablote);
                    cmd.Parameters.AddWithValue("ped_vallote", objPedidos.ped_vallote);
                    cmd.Parameters.AddWithValue("ped_obs1", objPedidos.ped_obs1);
                    cmd.Parameters.AddWithValue("ped_obs2", objPedidos.ped_obs2);
                    cmd.Parameters.AddWithValue("ped_vlrop", objPedidos.ped_vlrop);
                    cmd.Parameters.AddWithValue("ped_acres1", objPedidos.ped_acres1);
                    cmd.Parameters.AddWithValue("ped_acres2", objPedidos.ped_acres2);
                    cmd.Parameters.AddWithValue("ped_acres3", objPedidos.ped_acres3);
                    cmd.Parameters.AddWithValue("ped_acres4", objPedidos.ped_acres4);
                    cmd.Parameters.AddWithValue("ped_desc1", objPedidos.ped_desc1);
                    cmd.Parameters.AddWithValue("ped_desc2", objPedidos.ped_desc2);
                    cmd.Parameters.AddWithValue("ped_desc3", objPedidos.ped_desc3);
                    cmd.Parameters.AddWithValue("ped_desc4", objPedidos.ped_desc4);
                    cmd.Parameters.AddWithValue("ped_op", objPedidos.ped_op);
                    cmd.Parameters.AddWithValue("ped_vlropfim", objPedidos.ped_vlropfim);
                    cmd.Parameters.AddWithValue("ped_nomeop", objPedidos.ped_nomeop);
                    cmd.Parameters.AddWithValue("ped_hora", objPedidos.ped_hora);
                    cmd.Parameters.AddWithValue("ped_imp", objPedidos.ped_imp);
                    cmd.Parameters.AddWithValue("ped_vend", objPedidos.ped_vend);

                    // ExecuteScalar would return the new ped_id from the returning clause, but the
                    // value is discarded.
                    cmd.ExecuteScalar();

                    // The header total starts from whatever objPedido.p_total already holds and
                    // grows by each item's ped_total. For example, an existing 10.00 with items of
                    // 5.00 and 7.50 ends at 22.50, and that sum is written below.
                    objPedido.p_total += objPedidos.ped_total;
                }

                // The base update always sets p_nota to 0, along with total, comanda, client,
                // condition, name, p_clicpf and p_iest. Optional SET items are appended after it.
                SQLString = "UPDATE pedido SET p_total=@p_total, p_comanda=@p_comanda, p_codcli=@p_codcli, p_ccondi=@p_ccondic, p_clinom=@p_clinom, p_clicpf=@p_clicpf, p_iest=@p_iest, p_nota=0";

                //Nro da Mesa da Comanda
                if (objPedido.p_mesa > 0)
                {
                    // p_mesa is written only when it is greater than zero. Zero or a negative
                    // number keeps the table number already stored.
                    SQLString += ", p_mesa=@p_mesa ";
                }

                //Obs
                if (objPedido.p_obped1 != null && objPedido.p_obped1 != "")
                {
                    // p_obped1 is written only when it is neither null nor empty. A blank note
                    // leaves the stored note untouched.
                    SQLString += ", p_obped1=@p_obped1";
                }

                // The WHERE clause is appended last, after any optional SET items, so the clause
                // order stays valid.
                SQLString += " WHERE p_cod=@p_cod";

                //grava o campo p_comanda da tabela pedido
                cmd = new NpgsqlCommand(SQLString, Conn, trans);
                // p_mesa and p_obped1 are always added as parameters. When their SET items were
                // left out, the SQL does not refer to them.
                cmd.Parameters.AddWithValue("p_total", objPedido.p_total);
                cmd.Parameters.AddWithValue("p_mesa", objPedido.p_mesa);
                cmd.Parameters.AddWithValue("p_comanda", objPedido.p_comanda);
                cmd.Parameters.AddWithValue("p_codcli", objPedido.p_codcli);
                cmd.Parameters.AddWithValue("p_ccondic", objPedido.p_condic);
                // The client name is taken from objPedido.particip, so particip must be set. If it
                // is null, this line throws inside the try, and every item inserted above is
                // rolled back.
                cmd.Parameters.AddWithValue("p_clinom", objPedido.particip.p_nome);
                cmd.Parameters.AddWithValue("p_clicpf", objPedido.p_clicpf);
                cmd.Parameters.AddWithValue("p_iest", objPedido.p_iest);
                cmd.Parameters.AddWithValue("p_cod", objPedido.p_cod);
                cmd.Parameters.AddWithValue("p_obped1", objPedido.p_obped1);
                cmd.ExecuteScalar();

                // The commit covers all item inserts and the header update together. "OK" is
                // returned only after it succeeds.
                trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                trans.Rollback();
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /***********************************************
         * BUSCA PEDIDOS COM FILTROS PARTICIP E DATA
        ***********************************************/
        public static List<CL_Pedidos> buscaPedidosVendCliente(System.DateTime datai, System.DateTime dataf, int clicod, int vencod, string modelo, string con)
        {
            // Lists lines whose ped_data lies between datai and dataf, both bounds inclusive. The
            // results can be narrowed by client, by ped_vend and by modelo, and each line carries
            // the client name from particip.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos = null;
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();

            string SQLString = "";


            // The session date style is set to DMY in the same command text before the SELECT. The
            // LEFT JOINs keep lines whose header has no participant or whose ped_vend has no
            // convenio row.
            SQLString = "set datestyle to 'DMY'; SELECT * FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod LEFT JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN convenio on con_cod=ps.ped_vend WHERE ps.ped_data>=@datai and ps.ped_data<=@dataf ";

            // A clicod of 0 or below means any client; the same rule applies to vencod below.
            if (clicod > 0)
            {
                SQLString += " AND pe.p_codcli = @clicod";
            }

            if (vencod > 0)
            {
                SQLString += " AND ps.ped_vend = @vencod";
            }

            // modelo "N" adds ped_qtpend >= 0, which also drops rows whose pending quantity is
            // NULL, because a NULL comparison is not true. Any other modelo adds no filter.
            if (modelo == "N")
            {
                SQLString += " AND ps.ped_qtpend >= 0";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
            // All parameters are bound whatever filters were added. Those the SQL does not
            // mention, modelo included, are never referred to.
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);
            cmd.Parameters.AddWithValue("vencod", vencod);
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("modelo", modelo);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        objPedidos = new CL_Pedidos(reader);
                        objPedidos.ped_clinome = reader["p_nome"].ToString().Trim();
                        listaPedidos.Add(objPedidos);
                    }


                    return listaPedidos;
                }
                else
                    return listaPedidos;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
         * BUSCA PEDIDO POR ID
        ***********************************************/
        public static CL_Pedidos buscaPedidosID(int ped_id, string con)
        {
            // Loads one line by ped_id together with its header and the header's related convenio,
            // condic, tribut, part_compl and status rows. It returns null when the id does not
            // exist or the query fails.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Every join is a LEFT join, so a line still comes back when its header or any related
            // row is missing; the missing columns are then NULL in the row.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pedidos LEFT JOIN pedido ON ped_cod=p_cod LEFT JOIN convenio ON p_vend = con_cod LEFT JOIN condic ON p_ccondi = c_cod LEFT JOIN tribut ON c_tribut=tri_cod LEFT JOIN part_compl ON pc_codigo=p_codend LEFT JOIN status ON p_idstatus = s_id WHERE ped_id=@ped_id", Conn);
            cmd.Parameters.AddWithValue("ped_id", ped_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        var objPedidos = new CL_Pedidos(reader);
                        // A CL_Pedido is built from the same row and attached as pedido, so one
                        // read fills both the line and its header object.
                        objPedidos.pedido = new CL_Pedido(reader);

                        return objPedidos;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /***********************************************
         * ATUALIZAR QTDE PEDIDOS
        ***********************************************/
        public static string atualizaQtde(CL_Pedidos objPedidos, string con)
        {
            // Sets a line's quantity, resets its pending quantity to the same value, and adds the
            // line's value to the header total, all in one transaction.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                //Atualiza Pedidos
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pedidos SET ped_qtdade=@ped_qtdade, ped_qtpend=@ped_qtdade WHERE est_cod=@est_cod AND ped_id=@ped_id AND ped_cod=@ped_cod", Conn, trans);
                // ped_qtpend is overwritten with the new ped_qtdade. A pending count that was
                // already reduced is set back to the full quantity.
                cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                cmd.Parameters.AddWithValue("ped_qtdade", objPedidos.ped_qtdade);
                cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                cmd.Parameters.AddWithValue("ped_id", objPedidos.ped_id);
                cmd.Parameters.AddWithValue("ped_comanda", objPedidos.ped_comanda);
                cmd.ExecuteScalar();

                //Atualiza Total Pedido
                String SQLString = "UPDATE pedido SET p_total=p_total + @total WHERE p_cod=@p_cod";
                // The amount added is quantity times price, rounded to two places. The full line
                // value is added, not the difference from the old quantity: for quantity 3 at
                // 2.50, p_total grows by 7.50 even if the line already held quantity 2.
                double total = Math.Round(objPedidos.ped_qtdade * objPedidos.ped_preco, 2);
                NpgsqlCommand cmd2 = new NpgsqlCommand(SQLString, Conn, trans);
                cmd2.Parameters.AddWithValue("total", total);
                // The header key comes from objPedidos.pedido.p_cod, not from ped_cod, so pedido
                // must be set. If it is null, the line update is rolled back.
                cmd2.Parameters.AddWithValue("p_cod", objPedidos.pedido.p_cod);
                cmd2.ExecuteScalar();

                trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                trans.Rollback();
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }
        /*****************************************
        * BUSCA TOTAL PEDIDOS DEVOLVIDOS
        *****************************************/
        public static List<CL_Pedidos> buscaTotalPedidosDevolvidos(string dataI, string dataF, int clicod, int filial, int grupoi, int sgrupoi, int grupof, int sgrupof, int grupoExclui, string est_cod, string homologados, int codFornecHomol, string con)
        {
            // Lists lines whose ped_dtaexp falls in the date range, narrowed by the optional
            // client, branch, group, product and p_forhomol filters. Each row is copied field by
            // field into a new CL_Pedidos. The result is an empty list when nothing matches and
            // null on error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedidos> listaPedido = new List<CL_Pedidos>();
            string SQLString = "";

            // Only the listed columns are selected. That is why fields are read one by one instead
            // of through the CL_Pedidos(reader) constructor.
            SQLString = "SELECT est_cod, est_nome, ped_qtdade, pedido.p_frete, ped_vlripi, ped_royalty, p_vlrop, particip.p_nome, particip.p_cida, pedido.p_cod, pedido.p_codcli, ped_qtdexp, ped_dtaexp,c_royalty, ped_preco, p_pedfil, est_ngrupo, est_nsgrup, com_nome, com_famil, f_codigo, f_nome  FROM pedidos LEFT JOIN pedido ON ped_cod=pedido.p_cod LEFT JOIN particip ON pedido.p_codcli=particip.p_cod LEFT JOIN condic ON p_ccondi=c_cod LEFT JOIN composic ON est_ngrupo=com_cod AND est_nsgrup=com_codf LEFT JOIN filial ON pedido.p_filial=f_codigo WHERE ped_dtaexp>=@dataI and ped_dtaexp<=@dataF";

            // The dates arrive as day-first text. The unset value "01/01/0001" is widened to
            // 01/01/1900 for the start and 31/12/2099 for the end, so an unset bound does not
            // limit the range.
            if (dataI == "01/01/0001") { dataI = "01/01/1900"; }
            if (dataF == "01/01/0001") { dataF = "31/12/2099"; }

            // clicod filters whenever it is not 0, so a negative code is applied as well. The
            // group filters below need a value above 0.
            if (clicod != 0)
            {
                SQLString += " AND p_codcli=@clicod";
            }

            if (filial > 0)
            {
                SQLString += " AND pedido.p_filial=@filial";
            }

            // Group and subgroup bounds are independent. For example, grupoi 2 with grupof 0 keeps
            // groups 2 and up with no upper limit.
            if (grupoi > 0)
            {
                SQLString += " AND est_ngrupo >=@grupoi";
            }

            if (grupof > 0)
            {
                SQLString += " AND est_ngrupo<=@grupof";
            }

            if (sgrupoi > 0)
            {
                SQLString += " AND est_nsgrup>=@sgrupoi";
            }

            if (sgrupof > 0)
            {
                SQLString += " AND est_nsgrup<=@sgrupof";
            }

            // grupoExclui removes one group after the range filters have been applied.
            if (grupoExclui > 0)
            {
                SQLString += " AND est_ngrupo<>@grupoExclui";
            }

            // An empty est_cod means every product. Any other value limits the list to that
            // product code.
            if (est_cod != "")
            {
                SQLString += " AND est_cod=@est_cod";
            }
            // homologados "S" keeps headers with p_forhomol above 0 and no p_filial (NULL or 0).
            // "N" keeps headers with p_forhomol NULL or 0. Any other value adds nothing, and
            // codFornecHomol then narrows to one p_forhomol.
            if (homologados == "S")
            {
                SQLString += " AND (p_forhomol IS NOT NULL AND p_forhomol > 0 AND (pedido.p_filial IS NULL OR pedido.p_filial=0))";
            }
            else if (homologados == "N")
            {
                SQLString += " AND (p_forhomol IS NULL OR p_forhomol=0)";
            }

            if (codFornecHomol > 0)
            {
                SQLString += " AND p_forhomol=@codFornecHomol";
            }


            NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
            // Convert.ToDateTime parses the text with the current culture before the try block. An
            // unparseable date therefore throws to the caller instead of being logged.
            cmd.Parameters.AddWithValue("dataI", Convert.ToDateTime(dataI));
            cmd.Parameters.AddWithValue("dataF", Convert.ToDateTime(dataF));
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("filial", filial);
            cmd.Parameters.AddWithValue("grupoi", grupoi);
            cmd.Parameters.AddWithValue("grupof", grupof);
            cmd.Parameters.AddWithValue("sgrupoi", sgrupoi);
            cmd.Parameters.AddWithValue("sgrupof", sgrupof);
            cmd.Parameters.AddWithValue("grupoExclui", grupoExclui);
            cmd.Parameters.AddWithValue("est_cod", est_cod);
            cmd.Parameters.AddWithValue("codFornecHomol", codFornecHomol);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    CL_Pedidos objPedido = null;
                    while (reader.Read())
                    {
                        objPedido = new CL_Pedidos();
                        objPedido.est_cod = reader["est_cod"].ToString().Trim();
                        objPedido.ped_clinome = reader["p_nome"].ToString().Trim();
                        objPedido.ped_clicida = reader["p_cida"].ToString().Trim();
                        objPedido.ped_cod = reader["p_cod"] is DBNull ? 0 : Convert.ToInt32(reader["p_cod"]);
                        // A NULL ped_dtaexp becomes the date parsed from "01/01/0001", the lowest
                        // DateTime value.
                        objPedido.ped_data = reader["ped_dtaexp"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(reader["ped_dtaexp"]);
                        objPedido.ped_qtdexp = reader["ped_qtdexp"] is DBNull ? 0 : Convert.ToInt32(reader["ped_qtdexp"]);
                        objPedido.ped_clicod = reader["p_codcli"] is DBNull ? 0 : Convert.ToInt32(reader["p_codcli"]);
                        objPedido.ped_qtdade = reader["ped_qtdade"] is DBNull ? 0 : Convert.ToDouble(reader["ped_qtdade"]);
                        objPedido.ped_frete = reader["p_frete"] is DBNull ? 0 : Convert.ToDouble(reader["p_frete"]);
                        objPedido.ped_preco = reader["ped_preco"] is DBNull ? 0 : Convert.ToDouble(reader["ped_preco"]);
                        objPedido.ped_vlripi = reader["ped_vlripi"] is DBNull ? 0 : Convert.ToDouble(reader["ped_vlripi"]);
                        objPedido.ped_royalty = reader["ped_royalty"] is DBNull ? 0 : Convert.ToDouble(reader["ped_royalty"]);
                        objPedido.ped_vlrop = reader["p_vlrop"] is DBNull ? 0 : Convert.ToDouble(reader["p_vlrop"]);
                        objPedido.est_nome = reader["est_nome"].ToString().Trim();
                        objPedido.ped_pfil = reader["p_pedfil"] is DBNull ? 0 : Convert.ToInt32(reader["p_pedfil"]);
                        // ped_dtaexp is also kept as the column's raw text, which is empty when
                        // the column is NULL.
                        objPedido.ped_dtaexp = reader["ped_dtaexp"].ToString().Trim();
                        objPedido.ped_grupo = reader["com_nome"].ToString().Trim();
                        objPedido.ped_sgrupo = reader["com_famil"].ToString().Trim();
                        // est_ngrupo and est_nsgrup have no DBNull check, so both must be
                        // non-NULL. A NULL makes Convert.ToInt32 throw, and the whole call then
                        // returns null.
                        objPedido.est_ngrupo = Convert.ToInt32(reader["est_ngrupo"]);
                        objPedido.est_nsgrup = Convert.ToInt32(reader["est_nsgrup"]);
                        // Only p_calcroyalt of the attached CL_Pedido is filled from the row; its
                        // other fields keep their defaults.
                        objPedido.pedido = new CL_Pedido();
                        objPedido.pedido.p_calcroyalt = reader["c_royalty"].ToString().Trim();
                        // f_codigo is 0 and f_nome empty when the header has no matching filial
                        // row.
                        objPedido.ped_filial = reader["f_codigo"] is DBNull ? 0 : Convert.ToInt32(reader["f_codigo"]);
                        objPedido.ped_nomefil = reader["f_nome"].ToString().Trim();
                        listaPedido.Add(objPedido);
                    }
                    return listaPedido;
                }
                // No rows gives a new empty list, while null is kept for failures.
                return new List<CL_Pedidos>();
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }
        /*****************************************
        * BUSCA TOTAL DEVOLVIDOS
        *****************************************/
        public static double buscaTotalDevolvidos(string dataI, string dataF, string con)
        {
            // Sums ped_qtdexp over all lines whose ped_dtaexp lies in the range. It applies the
            // same widening of "01/01/0001" bounds as buscaTotalPedidosDevolvidos.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedidos> listaPedido = new List<CL_Pedidos>();
            string SQLString = "";

            // COALESCE counts NULL quantities as 0. An empty range still yields one row whose SUM
            // is NULL, and that NULL is returned as 0.
            SQLString = "SELECT SUM(COALESCE(ped_qtdexp,0)) as total FROM pedidos WHERE ped_dtaexp>=@dataI and ped_dtaexp<=@dataF";

            if (dataI == "01/01/0001") { dataI = "01/01/1900"; }
            if (dataF == "01/01/0001") { dataF = "31/12/2099"; }

            NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
            cmd.Parameters.AddWithValue("dataI", Convert.ToDateTime(dataI));
            cmd.Parameters.AddWithValue("dataF", Convert.ToDateTime(dataF));

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return reader["total"] is DBNull ? 0 : Convert.ToDouble(reader["total"]);
                    }

                    // -1 marks a missing row or an error, which keeps those cases apart from a
                    // real total of 0.
                    return -1;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCA CÓDIGO DO ESTOQUE (item) PELO ID DO PEDIDO
        ***********************************************/
        public static string buscaCodigoItemID(int mov_pedid, long pedido, string con)
        {
            // Returns the trimmed est_cod of the line that has both the given ped_id and ped_cod.
            // It returns an empty string when there is no such line or the query fails.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT est_cod FROM pedidos WHERE ped_id=@mov_pedid AND ped_cod=@pedido", Conn);
            cmd.Parameters.AddWithValue("mov_pedid", mov_pedid);
            // pedido is a long, so its parameter is sent as a 64-bit integer, while mov_pedid is a
            // 32-bit one.
            cmd.Parameters.AddWithValue("pedido", pedido);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return reader["est_cod"].ToString().Trim();
                    }
                    else
                        return "";
                }
                else
                    return "";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return "";
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCA PEDIDOS
        ***********************************************/
        public static List<CL_Pedidos> listarPedidosMesa(DateTime dataI, DateTime dataF, int ped_cod, int p_mesa, string impressora, int p_comanda, string emissor, string con)
        {
            // Lists the lines of headers that have a p_comanda above 0, no p_delivery and no
            // p_encer. The list can be limited by date range, ped_imp, order, table and comanda.
            // Each line gets its product from DB_Est.buscaProd and the table and comanda numbers
            // from its header.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos = null;
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();
            string SQLString = "SELECT * FROM pedidos JOIN pedido ON p_cod=ped_cod WHERE p_comanda > 0  AND p_delivery IS NULL AND p_encer IS NULL";

            // An unset date is detected by its culture-formatted short date text. The bound is
            // skipped only when DateTime.MinValue prints as "01/01/0001" under the current
            // culture.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                SQLString += " AND ped_data>=@dataI";
            }

            if (dataF.ToShortDateString() != "01/01/0001")
            {
                SQLString += " AND ped_data<=@dataF";
            }

            // impressora "S" keeps lines whose ped_imp is NULL or 'N'. Any other value adds no
            // filter.
            if (impressora == "S")
            {
                SQLString += " AND (ped_imp IS NULL OR ped_imp='N')";
            }

            if (ped_cod > 0)
            {
                SQLString += " AND ped_cod=@ped_cod";
            }

            if (p_mesa > 0)
            {
                SQLString += " AND p_mesa=@p_mesa";
            }

            if (p_comanda > 0)
            {
                SQLString += " AND p_comanda=@p_comanda";
            }


            // Without a table filter, rows come in header date and p_hora order. With one, they
            // are ordered by comanda first, then by header date and line time.
            if (p_mesa == 0)
            {
                SQLString += " ORDER BY p_data, p_hora";
            }
            else
                SQLString += " ORDER BY p_comanda, p_data, ped_hora";


            NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
            // dataI and dataF are always bound, even when their conditions were left out of the
            // SQL.
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("ped_cod", ped_cod);
            cmd.Parameters.AddWithValue("p_mesa", p_mesa);
            cmd.Parameters.AddWithValue("p_comanda", p_comanda);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        objPedidos = new CL_Pedidos(reader);
                        // One extra product lookup runs for every row, with the same con string,
                        // while this reader is still open.
                        objPedidos.est = DB_Est.buscaProd(objPedidos.est_cod, con);
                        // When the header's p_hora is present, it is joined to the line's date to
                        // form a timestamp. For example, a ped_data on a given day with p_hora
                        // "14:30" becomes that day at 14:30. The text passes through the current
                        // culture in both directions.
                        string ped_hora = reader["p_hora"].ToString().Trim();
                        if (ped_hora != "")
                        {
                            objPedidos.ped_data = Convert.ToDateTime(objPedidos.ped_data.ToShortDateString() + " " + ped_hora);
                        }
                        // A NULL table or comanda number becomes 0.
                        objPedidos.ped_mesa = reader["p_mesa"] is DBNull ? 0 : Convert.ToInt32(reader["p_mesa"]);
                        objPedidos.ped_comanda = reader["p_comanda"] is DBNull ? 0 : Convert.ToInt32(reader["p_comanda"]);
                        listaPedidos.Add(objPedidos);
                    }

                    return listaPedidos;
                }
                else
                    return listaPedidos;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
         * ATUALIZA VLRROP
        ***********************************************/
        public static string atualizaVlrOp(CL_Pedidos objPedidos, string con)
        {
            // Writes ped_vlrop for the one line chosen by ped_id alone, without a transaction. An
            // id that matches no row still returns "OK".
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection opens before the try block, so an open failure throws to the caller
            // instead of returning text.
            Conn.Open();

            try
            {
                //Atualiza Pedidos
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pedidos SET ped_vlrop=@ped_vlrop WHERE ped_id=@ped_id", Conn);
                cmd.Parameters.AddWithValue("ped_vlrop", objPedidos.ped_vlrop);
                cmd.Parameters.AddWithValue("ped_id", objPedidos.ped_id);
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCAR VENDAS PEDIDOS
        ***********************************************/
        public static List<CL_Pedidos> buscaVendasPedidos(string datai, string dataf, int grupoi, int sgrupoi, int grupof, int sgrupof, int vend, string tipo, int clicod, string est_cod, string agrup, string data, string uf, string tipoCfop, string tipoParticip, int grupoExclui, int vendParticip, int idstatus, int p_nidecli, int statusExcluir, string ignoraStatusInterno, int filial, int codfornec, string notaFab, string tpParticip, int condic, string promo, string bonif, string showroom, string homologados, string con)
        {
            // Builds a sales query over lines and headers from many optional filters. With agrup
            // "N" it returns one object per line; with "C", quantity totals per client name; with
            // any other value, quantity and value totals per product. The result is an empty list
            // when nothing matches and null on error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos;

            List<CL_Pedidos> listaPedido = new List<CL_Pedidos>();
            string SQLString = "";

            // All three SELECTs share the same joins and start with WHERE pe.p_cod>=0, so every
            // filter below is appended with AND. The product form sums quantity and (quantity ×
            // price − ped_vldesc), for example 4 × 10 − 5 = 35 for one line.
            if (agrup == "N")
                SQLString = "set datestyle to 'DMY'; SELECT * FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod LEFT JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN condic ON pe.p_ccondi=c_cod LEFT JOIN composic ON ps.est_ngrupo=com_cod AND ps.est_nsgrup=com_codf LEFT JOIN tribut ON ped_tribut=tri_cod LEFT JOIN grupo ON tri_cfisc = gru_cod LEFT JOIN filial ON pe.p_filial=f_codigo WHERE pe.p_cod>=0";
            else if (agrup == "C")
                SQLString = "set datestyle to 'DMY'; SELECT p_nome, SUM(ped_qtdade) as qtde FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod LEFT JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN condic ON pe.p_ccondi=c_cod LEFT JOIN composic ON ps.est_ngrupo=com_cod AND ps.est_nsgrup=com_codf LEFT JOIN tribut ON ped_tribut=tri_cod LEFT JOIN grupo ON tri_cfisc = gru_cod LEFT JOIN filial ON pe.p_filial=f_codigo WHERE pe.p_cod>=0";
            else
                SQLString = "set datestyle to 'DMY'; SELECT est_cod, est_nome, SUM(ped_qtdade) as qtde, SUM((ped_qtdade * ped_preco) - ped_vldesc) as total, est_ngrupo, est_nsgrup, com_famil FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod LEFT JOIN particip pa ON pe.p_codcli=pa.p_cod LEFT JOIN condic ON pe.p_ccondi=c_cod LEFT JOIN composic ON ps.est_ngrupo=com_cod AND ps.est_nsgrup=com_codf LEFT JOIN tribut ON ped_tribut=tri_cod LEFT JOIN grupo ON tri_cfisc = gru_cod LEFT JOIN filial ON pe.p_filial=f_codigo WHERE pe.p_cod>=0";

            // A bound counts as set when anything remains after removing slashes and spaces, so "
            // / / " means no bound. The data argument picks the date column, and any name other
            // than the five listed falls back to pe.p_encer.
            if (datai.Replace("/", "").Trim() != "")
            {
                if (data == "p_data")
                { SQLString += " AND ps.ped_data >= @datai"; }
                else if (data == "p_dtentr")
                { SQLString += " AND pe.p_dtentr >= @datai"; }
                else if (data == "p_dt1")
                { SQLString += " AND pe.p_dt1 >= @datai"; }
                else if (data == "p_dtnotafil")
                { SQLString += " AND pe.p_dtnotafil >= @datai"; }
                else if (data == "p_emissao")
                { SQLString += " AND pe.p_emissao >= @datai"; }
                else
                { SQLString += " AND pe.p_encer >= @datai"; }
            }


            // The upper bound uses the same column choice as the lower one. Both bounds are
            // inclusive.
            if (dataf.Replace("/", "").Trim() != "")
            {
                if (data == "p_data")
                { SQLString += " AND ps.ped_data <= @dataf"; }
                else if (data == "p_dtentr")
                { SQLString += " AND pe.p_dtentr <= @dataf"; }
                else if (data == "p_dt1")
                { SQLString += " AND pe.p_dt1 <= @dataf"; }
                else if (data == "p_dtnotafil")
                { SQLString += " AND pe.p_dtnotafil <= @dataf"; }
                else if (data == "p_emissao")
                { SQLString += " AND pe.p_emissao <= @dataf"; }
                else
                { SQLString += " AND pe.p_encer <= @dataf"; }
            }

            // vend filters on the header's p_vend, while vendParticip below filters on the
            // participant's own p_vend.
            if (vend != 0)
            {
                SQLString += " and pe.p_vend=@vend";
            }

            if (vendParticip != 0)
            {
                SQLString += " and pa.p_vend=@vendParticip";
            }

            // Group and subgroup bounds apply only when above 0, each on its own. For example,
            // grupof 5 alone keeps groups up to 5.
            if (grupoi > 0)
            {
                SQLString += " AND ps.est_ngrupo >=@grupoi";
            }

            if (grupof > 0)
            {
                SQLString += " AND ps.est_ngrupo<=@grupof";
            }

            if (sgrupoi > 0)
            {
                SQLString += " AND ps.est_nsgrup>=@sgrupoi";
            }

            if (sgrupof > 0)
            {
                SQLString += " AND ps.est_nsgrup<=@sgrupof";
            }

            if (grupoExclui > 0)
            {
                SQLString += " AND ps.est_ngrupo<>@grupoExclui";
            }

            // clicod filters whenever it is not 0, so negative codes are compared as well.
            if (clicod != 0)
            {
                SQLString += " AND pe.p_codcli=@clicod";
            }

            if (est_cod != "")
            {
                SQLString += " AND ps.est_cod=@est_cod";
            }

            // An empty uf means every state. Any other value is matched against the participant's
            // p_est.
            if (uf != "")
            {
                SQLString += " AND pa.p_est=@uf";
            }

            // idstatus keeps one p_idstatus, while statusExcluir drops one. Both can be given at
            // once.
            if (idstatus != 0)
            {
                SQLString += " AND pe.p_idstatus=@idstatus";
            }
            if (statusExcluir != 0)
            {
                SQLString += " AND pe.p_idstatus<>@statusExcluir";
            }

            // tipoCfop "VENDA" keeps lines whose tribut code maps to a grupo with gru_tplct S, T
            // or P. Lines without such a grupo row are dropped, because NULL matches none of the
            // three values.
            if (tipoCfop == "VENDA")
            {
                SQLString += " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P')";
            }

            // For tipo "VENDA", headers with p_status 'BLOQUEADO' or 'NOVO' are dropped. The
            // exceptions are when ignoraStatusInterno is "S" or the date column is p_data.
            if (tipo == "VENDA" && ignoraStatusInterno != "S" && data != "p_data")
            {
                SQLString += " AND pe.p_status <> 'BLOQUEADO' and pe.p_status <> 'NOVO'";
            }

            if (filial != 0)
            {
                SQLString += " AND pe.p_filial=@filial";
            }

            // tipoParticip "0" means every type. Any other value is compared with p_tipo, written
            // without a table prefix.
            if (tipoParticip != "0")
            {
                SQLString += " AND p_tipo=@tipoParticip";
            }

            if (p_nidecli != 0)
            {
                SQLString += " AND p_nidecli=@p_nidecli";
            }

            // codfornec above 0 keeps one p_forhomol. It can be combined with the homologados rule
            // below, which works as in buscaTotalPedidosDevolvidos.
            if (codfornec > 0)
            {
                SQLString += " AND p_forhomol=@codfornec";
            }
            if (homologados == "S")
            {
                SQLString += " AND (p_forhomol IS NOT NULL AND p_forhomol > 0 AND (pe.p_filial IS NULL OR pe.p_filial=0))";
            }
            else if (homologados == "N")
            {
                SQLString += " AND (p_forhomol IS NULL OR p_forhomol=0)";
            }

            // notaFab "S" keeps headers with p_notafil above 0, and "N" keeps those with 0 or
            // NULL. Any other value adds nothing.
            if (notaFab == "S")
            {
                SQLString += " AND p_notafil>0";
            }
            else if (notaFab == "N")
            {
                SQLString += " AND (p_notafil=0 or p_notafil is null)";
            }

            // Unless tpParticip is "T", the participant must be active or have p_dtativo on or
            // after the chosen date column. With data "p_dtentr", this appends AND (p_ativo='S' OR
            // p_dtativo>=pe.p_dtentr).
            if (tpParticip != "T")
            {
                SQLString += " AND (p_ativo='S' OR p_dtativo>=";
                if (data == "p_data")
                { SQLString += "ps.ped_data"; }
                else if (data == "p_dtentr")
                { SQLString += "pe.p_dtentr"; }
                else if (data == "p_dt1")
                { SQLString += "pe.p_dt1"; }
                else if (data == "p_dtnotafil")
                { SQLString += "pe.p_dtnotafil"; }
                else if (data == "p_emissao")
                { SQLString += "pe.p_emissao"; }
                else
                { SQLString += " pe.p_encer"; }
                SQLString += ")";
            }

            if (condic != 0)
            {
                SQLString += " AND pe.p_ccondi=@condic";
            }

            // Each of promo, bonif and showroom that is "S" admits headers whose matching column
            // is 'S', and the chosen flags are joined with OR. The other flags must be exactly "S"
            // or "N". For example, promo "S" with bonif "" matches no branch, and no flag filter
            // is added.
            if (promo == "S" || bonif == "S" || showroom == "S")
            {
                if (promo == "S" && bonif == "N" && showroom == "N")
                {
                    SQLString += " AND pe.p_promo='S'";
                }
                else if (promo == "S" && bonif == "S" && showroom == "N")
                {
                    SQLString += " AND (pe.p_bonif='S' OR pe.p_promo='S')";
                }
                else if (promo == "S" && bonif == "S" && showroom == "S")
                {
                    SQLString += " AND (pe.p_bonif='S' OR pe.p_promo='S' OR pe.p_showroom='S')";
                }
                else if (promo == "N" && bonif == "S" && showroom == "N")
                {
                    SQLString += " AND pe.p_bonif='S'";
                }
                else if (promo == "N" && bonif == "S" && showroom == "S")
                {
                    SQLString += " AND (pe.p_bonif='S' OR pe.p_showroom='S')";
                }
                else if (promo == "S" && bonif == "N" && showroom == "S")
                {
                    SQLString += " AND (pe.p_promo='S' OR pe.p_showroom='S')";
                }
                else if (promo == "N" && bonif == "N" && showroom == "S")
                {
                    SQLString += " AND pe.p_showroom='S'";
                }
            }

            // GROUP BY matches the aggregated selects: product columns for "S" and p_nome for "C".
            // Line mode "N" adds none.
            if (agrup == "S")
            {
                SQLString += " GROUP BY est_cod, est_nome, est_ngrupo, est_nsgrup, com_famil";
            }

            else if (agrup == "C")
            {
                SQLString += " GROUP BY p_nome";
            }


            // Line mode with tipo "VENDA" sorts by date, order and client name; line mode
            // otherwise sorts by order. Client totals sort by quantity descending and then by
            // name. Product totals get no ORDER BY.
            if (tipo == "VENDA" && agrup == "N")
                SQLString += " ORDER BY ped_data, ped_cod, pa.p_nome";
            else if (tipo != "VENDA" && agrup == "N")
                SQLString += " ORDER BY ped_cod";
            else if (agrup == "C")
                SQLString += " ORDER BY qtde DESC, p_nome ASC";



            NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
            // Each date is parsed only when it is not blank. A blank bound is sent as NULL, and the
            // query does not reference it.
            cmd.Parameters.AddWithValue("datai", datai.Replace("/", "").Trim() != "" ? (object)Convert.ToDateTime(datai) : DBNull.Value);
            cmd.Parameters.AddWithValue("dataf", dataf.Replace("/", "").Trim() != "" ? (object)Convert.ToDateTime(dataf) : DBNull.Value);
            // Every remaining parameter is bound even when its filter is absent, and the SQL
            // simply does not refer to the unused ones.
            cmd.Parameters.AddWithValue("grupoi", grupoi);
            cmd.Parameters.AddWithValue("grupof", grupof);
            cmd.Parameters.AddWithValue("sgrupoi", sgrupoi);
            cmd.Parameters.AddWithValue("sgrupof", sgrupof);
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("vendParticip", vendParticip);
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("est_cod", est_cod);
            cmd.Parameters.AddWithValue("uf", uf);
            cmd.Parameters.AddWithValue("tipoParticip", tipoParticip);
            cmd.Parameters.AddWithValue("grupoExclui", grupoExclui);
            cmd.Parameters.AddWithValue("idstatus", idstatus);
            cmd.Parameters.AddWithValue("p_nidecli", p_nidecli);
            cmd.Parameters.AddWithValue("statusExcluir", statusExcluir);
            cmd.Parameters.AddWithValue("filial", filial);
            cmd.Parameters.AddWithValue("condic", condic);
            cmd.Parameters.AddWithValue("codfornec", codfornec);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each row is read according to agrup, so the columns read match the
                        // columns the chosen SELECT returns.
                        if (agrup == "N")
                        {
                            objPedidos = new CL_Pedidos(reader);
                            // Dates read as text lose a "00:00:00" time part, so a midnight value
                            // shows as the date alone.
                            objPedidos.ped_encer = reader["p_encer"].ToString().Replace("00:00:00", "").Trim();
                            objPedidos.ped_clinome = reader["p_nome"].ToString().Trim();
                            objPedidos.ped_clicida = reader["p_cida"].ToString().Trim();
                            objPedidos.ped_ctrlvend = reader["c_ctrlvend"].ToString().Trim();
                            objPedidos.ped_ctrlneg = reader["c_tipoctrl"].ToString().Trim();
                            // ped_dtvcto takes p_dt1 as date text, or an empty string when it is
                            // NULL.
                            objPedidos.ped_dtvcto = reader["p_dt1"] is DBNull ? "" : reader["p_dt1"].ToString().Replace("00:00:00", "").Trim();
                            objPedidos.ped_grupo = reader["com_nome"].ToString().Trim();
                            objPedidos.ped_sgrupo = reader["com_famil"].ToString().Trim();
                            objPedidos.ped_vlrop = reader["p_vlrop"] is DBNull ? 0 : Convert.ToDouble(reader["p_vlrop"]);
                            objPedidos.ped_nomefil = reader["f_nome"].ToString().Trim();
                            objPedidos.ped_notafil = reader["p_notafil"] is DBNull ? 0 : Convert.ToInt32(reader["p_notafil"]);
                            objPedidos.ped_dtnotafil = reader["p_dtnotafil"].ToString().Replace("00:00:00", "").Trim();
                            objPedidos.ped_clicod = reader["p_codcli"] is DBNull ? 0 : Convert.ToInt32(reader["p_codcli"]);
                            objPedidos.pedido = new CL_Pedido();
                            objPedidos.pedido.p_nota = reader["p_nota"] is DBNull ? 0 : Convert.ToInt32(reader["p_nota"]);
                            objPedidos.pedido.p_forhomol = reader["p_forhomol"] is DBNull ? 0 : Convert.ToInt32(reader["p_forhomol"]);
                            objPedidos.pedido.p_encer = reader["p_encer"].ToString().Replace("00:00:00", "").Trim();
                            objPedidos.pedido.p_deposito = reader["p_deposito"] is DBNull ? 0 : Convert.ToDouble(reader["p_deposito"]);
                            // The header's p_forhomol, and below its bonif, promo and showroom
                            // values, are copied onto the line as well. Both the line and its
                            // pedido object therefore carry them.
                            objPedidos.ped_forhomol = objPedidos.pedido.p_forhomol;
                            objPedidos.ped_pfil = reader["p_pedfil"] is DBNull ? 0 : Convert.ToInt32(reader["p_pedfil"]);
                            objPedidos.pedido.p_frete = reader["p_frete"] is DBNull ? 0 : Convert.ToDouble(reader["p_frete"]);
                            objPedidos.pedido.p_calcroyalt = reader["c_royalty"].ToString().Trim();
                            objPedidos.pedido.p_bonif = reader["p_bonif"].ToString().Trim();
                            objPedidos.pedido.p_promo = reader["p_promo"].ToString().Trim();
                            objPedidos.pedido.p_showroom = reader["p_showroom"].ToString().Trim();
                            objPedidos.ped_bonif = objPedidos.pedido.p_bonif;
                            objPedidos.ped_promo = objPedidos.pedido.p_promo;
                            objPedidos.ped_showroom = objPedidos.pedido.p_showroom;
                            objPedidos.ped_filial = reader["f_codigo"] is DBNull ? 0 : Convert.ToInt32(reader["f_codigo"]);
                            objPedidos.ped_cfop = reader["tri_cfisc"].ToString().Trim();
                            objPedidos.ped_tplct = reader["gru_tplct"].ToString().Trim();
                            objPedidos.ped_cgc = reader["p_cgc"].ToString().Trim();
                            // gru_tplct values "S" and "T" are merged into "S". "P" and any other
                            // value are kept as they are.
                            if (objPedidos.ped_tplct == "S" || objPedidos.ped_tplct == "T") { objPedidos.ped_tplct = "S"; }

                            listaPedido.Add(objPedidos);
                        }

                        else if (agrup == "C")
                        {
                            // Client totals carry ped_cod 0 and only the client name and summed
                            // quantity.
                            objPedidos = new CL_Pedidos();
                            objPedidos.ped_cod = 0;
                            objPedidos.ped_clinome = reader["p_nome"].ToString().Trim();
                            objPedidos.ped_qtdade = reader["qtde"] is DBNull ? 0 : Convert.ToDouble(reader["qtde"]);
                            listaPedido.Add(objPedidos);
                        }
                        else
                        {
                            // Product totals put the summed value into ped_totEst. A NULL group or
                            // subgroup code becomes 0.
                            objPedidos = new CL_Pedidos();
                            objPedidos.ped_cod = 0;
                            objPedidos.est_cod = reader["est_cod"].ToString().Trim();
                            objPedidos.est_nome = reader["est_nome"].ToString().Trim();
                            objPedidos.ped_qtdade = reader["qtde"] is DBNull ? 0 : Convert.ToDouble(reader["qtde"]);
                            objPedidos.ped_totEst = reader["total"] is DBNull ? 0 : Convert.ToDouble(reader["total"]);
                            objPedidos.ped_sgrupo = reader["com_famil"].ToString().Trim();
                            objPedidos.est_ngrupo = reader["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(reader["est_ngrupo"]);
                            objPedidos.est_nsgrup = reader["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(reader["est_nsgrup"]);
                            listaPedido.Add(objPedidos);
                        }
                    }

                    return listaPedido;
                }
                else
                    return listaPedido;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /************************************
        * ATUALIZA PEDIDOS NINFA
        *************************************/
        public static string alteraPedidosNinfa(CL_Pedidos objPedidos, string tipo, string con)
        {
            // Updates one line by ped_id and adjusts its header total. Both statements go in a
            // single command text without a transaction object.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();

            try
            {
                string SQLString = "";

                // tipo "RETORNO" stamps today's date and ped_qtdexp, zeroes pending quantity,
                // price and cost, and subtracts ped_preco from p_total. For example, a total of
                // 100 with ped_preco 30 becomes 70.
                if (tipo == "RETORNO")
                {
                    SQLString = "UPDATE pedidos SET ped_dtaexp=@data, ped_qtdexp=@ped_qtdexp, ped_qtpend = 0, ped_preco=0, ped_vlcust=0 WHERE ped_id=@ped_id;";
                    SQLString += "UPDATE pedido SET p_total = p_total - @ped_preco WHERE p_cod=@ped_cod";
                }
                else
                {
                    // Any other tipo records ped_dtrec, ped_qtrec and ped_qtpend and replaces the
                    // price with ped_vlcust. The header swaps the two amounts: a total of 100 with
                    // ped_preco 30 and ped_vlcust 25 becomes 95.
                    SQLString = "UPDATE pedidos SET ped_dtrec=@ped_dtrec, ped_qtrec=@ped_qtrec, ped_qtpend=@ped_qtpend, ped_preco=@ped_vlcust WHERE ped_id=@ped_id;";
                    SQLString += "UPDATE pedido SET p_total = p_total - @ped_preco + @ped_vlcust WHERE p_cod = @ped_cod";
                }

                //Atualiza Pedidos
                NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
                // The parameters of both branches are always bound, and each statement uses only
                // its own.
                cmd.Parameters.AddWithValue("@data", DateTime.Today);
                cmd.Parameters.AddWithValue("ped_qtdexp", objPedidos.ped_qtdexp);
                cmd.Parameters.AddWithValue("ped_preco", objPedidos.ped_preco);
                cmd.Parameters.AddWithValue("ped_vlcust", objPedidos.ped_vlcust);
                cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                cmd.Parameters.AddWithValue("ped_id", objPedidos.ped_id);
                cmd.Parameters.AddWithValue("ped_dtrec", objPedidos.ped_dtrec);
                cmd.Parameters.AddWithValue("ped_qtrec", objPedidos.ped_qtrec);
                cmd.Parameters.AddWithValue("ped_qtpend", objPedidos.ped_qtpend);
                // Both statements run in this single ExecuteScalar call, and its return value is
                // ignored.
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
         * ATUALIZA STATUS DO PEDIDO PARA EXPEDIDO
        ***********************************************/
        public static string atualizaExporta(List<CL_Pedidos> objListPedidos, string con)
        {
            // For each item with a positive quantity, sets ped_dtaexp to today and ped_qtdexp to
            // the quantity, adds it to ped_qtrec and subtracts it from ped_qtpend. Everything runs
            // in one transaction, so a failing item undoes all earlier ones.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                // Rows are matched by order, product, group and subgroup rather than by ped_id, so
                // every line sharing these keys receives the same change. For example, ped_qtrec 2
                // and ped_qtpend 5 with quantity 3 become 5 and 2.
                string SQLString = "UPDATE pedidos SET ped_dtaexp=@data, ped_qtdexp=@ped_qtdade, ped_qtrec = ped_qtrec + @ped_qtdade, ped_qtpend = ped_qtpend - @ped_qtdade WHERE ped_cod=@ped_cod AND est_cod=@est_cod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup";


                //Atualiza Pedidos
                foreach (CL_Pedidos objPedidos in objListPedidos)
                {
                    // Items with zero or negative quantity are skipped and leave their lines
                    // unchanged.
                    if (objPedidos.ped_qtdade > 0)
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn, trans);
                        cmd.Parameters.AddWithValue("@data", DateTime.Today);
                        cmd.Parameters.AddWithValue("ped_qtdade", objPedidos.ped_qtdade);
                        cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                        cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                        cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                        cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                        cmd.ExecuteScalar();
                    }
                }

                // With an empty list, nothing runs and the commit still returns "OK".
                trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                trans.Rollback();
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /****************************************************
         * ATUALIZAR A COMISSAO QUANDO DESCARREGAR A NOTA
        ****************************************************/
        public static string atualizaComisVend(CL_Pedidos objPedidos, string con)
        {
            // Writes ped_comis2, ped_comis3 and ped_comis4 on every line matching order, product,
            // est_tpprod, group and subgroup, without a transaction.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();

            try
            {
                //Atualiza Comissoes no Pedidos
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pedidos SET ped_comis2=@ped_comis2, ped_comis3=@ped_comis3, ped_comis4=@ped_comis4 WHERE ped_cod=@ped_cod AND est_cod=@est_cod AND est_tpprod=@est_tpprod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup", Conn);
                cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                // est_tpprod is compared with =, so a line whose est_tpprod is NULL never matches
                // and keeps its old commissions.
                cmd.Parameters.AddWithValue("est_tpprod", objPedidos.est_tpprod);
                cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                cmd.Parameters.AddWithValue("ped_comis2", objPedidos.ped_comis2);
                cmd.Parameters.AddWithValue("ped_comis3", objPedidos.ped_comis3);
                cmd.Parameters.AddWithValue("ped_comis4", objPedidos.ped_comis4);
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCA ULTIMO PREÇO DO PRODUTO NO PARTICIP
        ***********************************************/
        public static double buscaUltimoPreco(string est_cod, int p_clicod, string con)
        {
            // Returns the ped_preco of product est_cod on the client's order with the highest
            // ped_cod. It returns 0 when there is no such line, when the price is NULL, or on
            // error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();
            // LIMIT 1 after ORDER BY ped_cod DESC picks the highest order code. If that order has
            // several lines of the product, which one is read is not fixed by the query.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT ped_preco FROM pedidos JOIN pedido ON p_cod=ped_cod WHERE p_codcli=@ped_codcli AND est_cod=@est_cod ORDER BY ped_cod DESC LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("ped_codcli", p_clicod);
            cmd.Parameters.AddWithValue("est_cod", est_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return reader["ped_preco"] is DBNull ? 0 : Convert.ToDouble(reader["ped_preco"]);
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * BUSCA PEDIDOS PARTICIPANTE
        ***********************************************/
        public static List<CL_Pedidos> buscaPedidosParticip(int p_clicod, string con)
        {
            // Returns every line of every order whose header has p_codcli equal to p_clicod, each
            // built through CL_Pedidos(reader). The result is empty when there are none and null
            // on error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos = null;
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pedidos JOIN pedido ON p_cod=ped_cod WHERE p_codcli=@ped_codcli", Conn);
            cmd.Parameters.AddWithValue("ped_codcli", p_clicod);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        objPedidos = new CL_Pedidos(reader);
                        listaPedidos.Add(objPedidos);
                    }


                    return listaPedidos;
                }
                else
                    return listaPedidos;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /***********************************************
        * BAIXAR PEDIDO
        ***********************************************/
        public static string baixaPedido(List<CL_Pedidos> objListPedidos, string sql, long nota, string con)
        {
            // Runs the caller's SQL text first, then for each item with pending quantity records
            // the nota and the received amounts. Everything runs in one transaction, so the
            // caller's statement is undone as well if any item update fails.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                // sql is executed exactly as given, without parameters. The same variable is then
                // reused for the item statement.
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, trans);
                cmd.ExecuteScalar();

                //Fica na rotina de baixar pedido paa dar a baixa automatica nos itens descarregados caso o pedido não seja preenchido manualmete
                if (objListPedidos != null)
                {
                    // A null list skips the item updates, so only the caller's statement runs and
                    // is committed.
                    foreach (CL_Pedidos objPedidos in objListPedidos)
                    {
                        // Only items with ped_qtpend above 0 are written. The others leave their
                        // lines as they are.
                        if (objPedidos.ped_qtpend > 0)
                        {
                            //Atualiza Pedidos
                            sql = "UPDATE pedidos SET ped_nota=@nota, ped_vldesc = ped_vldesc + @ped_vldesc, ped_qtrec = ped_qtrec + @ped_qtpend, ped_qtpend = @ped_pend, ped_dtrec=@ped_dtrec WHERE ped_cod=@ped_cod AND est_cod=@est_cod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup";

                            cmd = new NpgsqlCommand(sql, Conn, trans);
                            // The item's ped_vldesc is added to the stored discount rather than
                            // replacing it.
                            cmd.Parameters.AddWithValue("ped_vldesc", objPedidos.ped_vldesc);
                            cmd.Parameters.AddWithValue("nota", nota);
                            cmd.Parameters.AddWithValue("ped_qtpend", objPedidos.ped_qtpend);
                            // The item's ped_qtpend is the amount received now: it is added to
                            // ped_qtrec, and the new pending value is ped_qtdade minus it. For
                            // example, quantity 10 with 4 received now gives pending 6 and raises
                            // ped_qtrec by 4.
                            cmd.Parameters.AddWithValue("ped_pend", objPedidos.ped_qtdade - objPedidos.ped_qtpend);
                            cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                            cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                            cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                            cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                            cmd.Parameters.AddWithValue("ped_dtrec", DateTime.Today);
                            cmd.ExecuteScalar();
                        }
                    }
                }


                trans.Commit();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                trans.Rollback();
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }



        /***********************************************
        * ATUALIZA PEDIDOS
        ***********************************************/
        public static string atualizaAutorizacao(CL_Pedidos objPedidos, CL_Pedido objPedido, string con)
        {
            // Stores ped_autori on matching lines and as mov_ctrreg on movest rows of mov_nfisc
            // p_nota with mov_tipo 2. It also copies p_obped1 into nf_obs1 of movnf rows with
            // nf_nota p_nota and nf_tipo 2, and into the header. The four statements go in one
            // command without a transaction object.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();

            try
            {
                // @ped_cod also serves as the header key in the last statement, and @ped_autori as
                // the movest value. Lines are matched by order, product, group and subgroup.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pedidos SET ped_autori=@ped_autori WHERE ped_cod=@ped_cod AND est_cod=@est_cod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup; UPDATE movnf SET nf_obs1=@p_obs1 WHERE nf_nota=@nf_nota AND nf_tipo=2; UPDATE movest SET mov_ctrreg=@ped_autori WHERE mov_nfisc=@nf_nota AND mov_tipo=2; UPDATE pedido SET p_obped1=@p_obs1 WHERE p_cod=@ped_cod", Conn);
                cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                cmd.Parameters.AddWithValue("ped_autori", objPedidos.ped_autori);
                cmd.Parameters.AddWithValue("p_obs1", objPedido.p_obped1);
                cmd.Parameters.AddWithValue("nf_nota", objPedido.p_nota);
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }


        /***********************************************
        * GRAVAR PEDIDOS
        ***********************************************/
        public static string gravaPedidos(CL_Pedidos objPedidos, int c_cod, int p_clicod, int codend, string con)
        {
            // Updates the header's client, condition and p_codend, then inserts one line. It
            // returns "OK - " followed by the new ped_id, or the exception text on error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();

            try
            {
                // Both statements share one command text, with the header update first. The reader
                // below takes ped_id from the insert's returning clause.
                string SQLString = "set datestyle to 'DMY'; UPDATE pedido SET p_codcli=@p_codcli, p_ccondi=@p_ccondi, p_codend=@p_codend WHERE p_cod=@ped_cod; ";
                SQLString = SQLString + "INSERT INTO pedidos(ped_cod, ped_data, est_cod, est_nome, est_nome2, est_nome3, est_nome4, ped_qtdade, ped_preco, ped_qtpend, ped_desc, ped_vldesc, ped_basest, ped_icmst, ped_vlripi, ped_cfisc, ped_tribut, ped_unid, ped_vltabe, ped_vlcust, ped_ean, ped_eantri, ped_comis, ped_peso, ped_pesolq, ped_dalbetor, ped_movdig, ped_refer, ped_rgarma, ped_ngauch, est_tpprod, est_ngrupo, est_nsgrup, ped_nota, ped_qtrec, ped_autori, ped_comis2, ped_comis3, ped_comis4, ped_vistex, ped_cubagem, ped_mvesto, ped_nrlote, ped_fablote, ped_vallote, ped_obs1, ped_obs2, ped_vlrop, ped_acres1, ped_acres2, ped_acres3, ped_acres4, ped_desc1, ped_desc2, ped_desc3, ped_desc4, ped_op, ped_vlropfim, ped_nomeop, ped_imp, ped_hora,ped_pfcpst, ped_vfcpst, ped_pfcp, ped_vfcp, ped_picmds, ped_bicmds, ped_vicmds, ped_royalty, ped_cor, ped_tamanh, ped_clstrb) VALUES(@ped_cod, @ped_data, @est_cod, @est_nome, @est_nome2, @est_nome3, @est_nome4, @ped_qtdade, @ped_preco, @ped_qtpend, @ped_desc, @ped_vldesc, @ped_basest, @ped_icmst, @ped_vlripi, @ped_cfisc, @ped_tribut, @ped_unid, @ped_vltabe, @ped_vlcust, @ped_ean, @ped_eantri, @ped_comis, @ped_peso, @ped_pesolq, @ped_dalbetor, @ped_movdig, @ped_refer, @ped_rgarma, @ped_ngauch, @est_tpprod, @est_ngrupo, @est_nsgrup, @ped_nota, @ped_qtrec, @ped_autori, @ped_comis2, @ped_comis3, @ped_comis4, @ped_vistex, @ped_cubagem, @ped_mvesto, @ped_nrlote, @ped_fablote, @ped_vallote, @ped_obs1, @ped_obs2, @ped_vlrop, @ped_acres1, @ped_acres2, @ped_acres3, @ped_acres4, @ped_desc1, @ped_desc2, @ped_desc3, @ped_desc4, @ped_op, @ped_vlropfim, @ped_nomeop,@ped_imp, @ped_hora, @ped_pfcpst, @ped_vfcpst, @ped_pfcp, @ped_vfcp, @ped_picmds, @ped_bicmds, @ped_vicmds, @ped_royalty, @ped_cor, @ped_tamanh, @ped_clstrb) returning ped_id";

                NpgsqlCommand cmd = new NpgsqlCommand(SQLString, Conn);
                cmd.Parameters.AddWithValue("p_codcli", p_clicod);
                // A c_cod of 0 stores a NULL condition instead of the code 0.
                if (c_cod == 0)
                {
                    cmd.Parameters.AddWithValue("p_ccondi", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("p_ccondi", c_cod);
                }
                cmd.Parameters.AddWithValue("p_codend", codend);
                cmd.Parameters.AddWithValue("ped_cod", objPedidos.ped_cod);
                cmd.Parameters.AddWithValue("ped_data", objPedidos.ped_data);
                cmd.Parameters.AddWithValue("est_cod", objPedidos.est_cod);
                cmd.Parameters.AddWithValue("est_nome", objPedidos.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objPedidos.est_nome2);
                cmd.Parameters.AddWithValue("est_nome3", objPedidos.est_nome3);
                cmd.Parameters.AddWithValue("est_nome4", objPedidos.est_nome4);
                cmd.Parameters.AddWithValue("ped_qtdade", objPedidos.ped_qtdade);
                cmd.Parameters.AddWithValue("ped_preco", objPedidos.ped_preco);
                cmd.Parameters.AddWithValue("ped_desc", objPedidos.ped_desc);
                cmd.Parameters.AddWithValue("ped_vldesc", objPedidos.ped_vldesc);
                cmd.Parameters.AddWithValue("ped_basest", objPedidos.ped_basest);
                cmd.Parameters.AddWithValue("ped_qtpend", objPedidos.ped_qtpend);
                cmd.Parameters.AddWithValue("ped_icmst", objPedidos.ped_icmst);
                cmd.Parameters.AddWithValue("ped_vlripi", objPedidos.ped_vlripi);
                cmd.Parameters.AddWithValue("ped_cfisc", objPedidos.ped_cfisc);
                cmd.Parameters.AddWithValue("ped_tribut", objPedidos.ped_tribut);
                cmd.Parameters.AddWithValue("ped_unid", objPedidos.ped_unid);
                cmd.Parameters.AddWithValue("ped_vltabe", objPedidos.ped_vltabe);
                cmd.Parameters.AddWithValue("ped_vlcust", objPedidos.ped_vlcust);
                cmd.Parameters.AddWithValue("ped_ean", objPedidos.ped_ean);
                cmd.Parameters.AddWithValue("ped_eantri", objPedidos.ped_eantri);
                cmd.Parameters.AddWithValue("ped_comis", objPedidos.ped_comis);
                cmd.Parameters.AddWithValue("ped_comis2", objPedidos.ped_comis2);
                cmd.Parameters.AddWithValue("ped_comis3", objPedidos.ped_comis3);
                cmd.Parameters.AddWithValue("ped_comis4", objPedidos.ped_comis4);
                cmd.Parameters.AddWithValue("ped_pesolq", objPedidos.ped_pesolq);
                cmd.Parameters.AddWithValue("ped_peso", objPedidos.ped_peso);
                cmd.Parameters.AddWithValue("ped_dalbetor", objPedidos.ped_dalbetor);
                cmd.Parameters.AddWithValue("ped_movdig", DateTime.Now);
                cmd.Parameters.AddWithValue("ped_refer", objPedidos.ped_refer);
                cmd.Parameters.AddWithValue("ped_rgarma", objPedidos.ped_rgarma);
                cmd.Parameters.AddWithValue("ped_ngauch", objPedidos.ped_ngauch);
                // Both an empty and a null est_tpprod are stored as NULL.
                if (objPedidos.est_tpprod == "" || objPedidos.est_tpprod == null)
                {
                    cmd.Parameters.AddWithValue("est_tpprod", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("est_tpprod", objPedidos.est_tpprod);
                }
                cmd.Parameters.AddWithValue("est_ngrupo", objPedidos.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objPedidos.est_nsgrup);
                cmd.Parameters.AddWithValue("ped_nota", objPedidos.ped_nota);
                cmd.Parameters.AddWithValue("ped_qtrec", objPedidos.ped_qtrec);
                cmd.Parameters.AddWithValue("ped_autori", objPedidos.ped_autori);
                cmd.Parameters.AddWithValue("ped_vistex", objPedidos.ped_vistex);
                cmd.Parameters.AddWithValue("ped_cubagem", objPedidos.ped_cubagem);
                cmd.Parameters.AddWithValue("ped_mvesto", objPedidos.ped_mvesto);
                cmd.Parameters.AddWithValue("ped_nrlote", objPedidos.ped_nrlote);
                cmd.Parameters.AddWithValue("ped_fablote", objPedidos.ped_fablote);
                cmd.Parameters.AddWithValue("ped_vallote", objPedidos.ped_vallote);
                cmd.Parameters.AddWithValue("ped_obs1", objPedidos.ped_obs1);
                cmd.Parameters.AddWithValue("ped_obs2", objPedidos.ped_obs2);
                cmd.Parameters.AddWithValue("ped_vlrop", objPedidos.ped_vlrop);
                cmd.Parameters.AddWithValue("ped_acres1", objPedidos.ped_acres1);
                cmd.Parameters.AddWithValue("ped_acres2", objPedidos.ped_acres2);
                cmd.Parameters.AddWithValue("ped_acres3", objPedidos.ped_acres3);
                cmd.Parameters.AddWithValue("ped_acres4", objPedidos.ped_acres4);
                cmd.Parameters.AddWithValue("ped_desc1", objPedidos.ped_desc1);
                cmd.Parameters.AddWithValue("ped_desc2", objPedidos.ped_desc2);
                cmd.Parameters.AddWithValue("ped_desc3", objPedidos.ped_desc3);
                cmd.Parameters.AddWithValue("ped_desc4", objPedidos.ped_desc4);
                cmd.Parameters.AddWithValue("ped_op", objPedidos.ped_op);
                cmd.Parameters.AddWithValue("ped_vlropfim", objPedidos.ped_vlropfim);
                cmd.Parameters.AddWithValue("ped_nomeop", objPedidos.ped_nomeop);
                cmd.Parameters.AddWithValue("ped_hora", objPedidos.ped_hora);
                cmd.Parameters.AddWithValue("ped_imp", objPedidos.ped_imp);
                cmd.Parameters.AddWithValue("ped_pfcpst", objPedidos.ped_pfcpst);
                cmd.Parameters.AddWithValue("ped_vfcpst", objPedidos.ped_vfcpst);
                cmd.Parameters.AddWithValue("ped_pfcp", objPedidos.ped_pfcp);
                cmd.Parameters.AddWithValue("ped_vfcp", objPedidos.ped_vfcp);
                cmd.Parameters.AddWithValue("ped_picmds", objPedidos.ped_picmds);
                cmd.Parameters.AddWithValue("ped_bicmds", objPedidos.ped_bicmds);
                cmd.Parameters.AddWithValue("ped_vicmds", objPedidos.ped_vicmds);
                cmd.Parameters.AddWithValue("ped_royalty", objPedidos.ped_royalty);
                cmd.Parameters.AddWithValue("ped_cor", objPedidos.ped_cor);
                cmd.Parameters.AddWithValue("ped_tamanh", objPedidos.ped_tamanh);
                cmd.Parameters.AddWithValue("ped_clstrb", objPedidos.ped_clstrb);

                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        // The new id is returned only inside this text. For example, id 1234 gives
                        // "OK - 1234".
                        return "OK - " + reader["ped_id"];
                    }
                    else
                    {
                        // "ERRO - ID 0" marks an insert that returned no id row.
                        return "ERRO - ID 0";
                    }
                }

                return "ERRO - ID 0";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /***********************************************
        * BUSCAR PEDIDOS P/ COD.
        ***********************************************/
        public static List<CL_Pedidos> buscaPedidos(int p_cod, string con)
        {
            // Returns all lines of order p_cod ordered by ped_id, each with the con_nome of its
            // ped_vend, or an empty name when convenio has no match. The result is an empty list
            // when the order has no lines and null on error.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            CL_Pedidos objPedidos = null;
            List<CL_Pedidos> listaPedidos = new List<CL_Pedidos>();

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pedidos LEFT JOIN convenio ON ped_vend=con_cod WHERE ped_cod=@p_cod ORDER BY ped_id", Conn);
            cmd.Parameters.AddWithValue("p_cod", p_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        objPedidos = new CL_Pedidos(reader);
                        objPedidos.ped_vendnome = reader["con_nome"].ToString().Trim();
                        listaPedidos.Add(objPedidos);
                    }


                    return listaPedidos;
                }
                else
                    return listaPedidos;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }



    }
}
