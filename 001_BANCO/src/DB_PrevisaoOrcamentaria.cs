/*
 * Reads and writes monthly sales forecasts in the previsao_orcamentaria PostgreSQL table, and
 * rebuilds the per-day summary in resumo_diario from the sales, purchase, receivable, payable,
 * order and requisition tables. Every public method follows the same pattern: it passes its con
 * argument to DB_Funcoes.DesmontaConexao, rebuilds the shared Conexao.CONEXAO string through
 * Conexao.montaDAO, replaces the static Conn with a new connection, runs its SQL, and closes Conn
 * in a finally block. Most failures are logged through DB_Funcoes.gravaErro and turned into a
 * return value instead of an exception: "OK" or the exception text for writes, null for reads and
 * for SomaVendas, and 0 for buscaCod. SomaVendas is the only method that uses a transaction, so
 * its many writes for a list of forecasts commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using CLASSE;
using System.Windows.Forms;


namespace BANCO
{
    /// <summary>
    /// Data-access class for forecasts that inherits from Conexao; all of its members are static,
    /// so callers use it without creating an instance.
    /// </summary>
    public class DB_PrevisaoOrcamentaria : Conexao
    {
        /// <summary>
        /// A single static connection slot shared by all methods. Each call overwrites it with a
        /// new NpgsqlConnection before use, so after a call it holds the closed connection of the
        /// last method that ran.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the next forecast id: the highest p_id plus one. It returns 1 when the table is
        /// empty, and 0 when the highest p_id is NULL or any error occurs. For example, with ids 3,
        /// 7 and 9 stored, the query returns 9 and the method returns 10.
        /// </summary>
        public static int buscaCod(string con)
        {
            // Each method repeats these three steps so that the connection string reflects the con
            // passed in for this call, not whatever an earlier call left in Conexao.CONEXAO.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Sorting in descending order with LIMIT 1 fetches only the largest id, so at most one
            // row comes back.
            NpgsqlCommand Comm = new NpgsqlCommand("SELECT p_id FROM previsao_orcamentaria ORDER BY p_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader();

                // An empty table returns no rows and falls to the else branch, which starts
                // numbering at 1.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A NULL p_id yields 0 rather than an incremented value. That is the same
                        // result as the error path below.
                        return dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]) + 1;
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
                // The exception is logged and reported as 0, so a caller sees the same value as
                // for a NULL p_id.
                DB_Funcoes.gravaErro(e.ToString());
                return 0;
            }
            finally
            {
                // Closing only when the state is Open covers the case where Open itself failed and
                // the connection never left the Closed state.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the forecast row whose p_id matches the object; p_id is the only field it reads.
        /// Returns "OK" even when no row matched, because a DELETE that removes nothing raises no
        /// error. On failure it returns the full exception text.
        /// </summary>
        public static string excluirPrevisaoOrcamentaria(CL_PrevisaoOrcamentaria objPrevisaoOrcamentaria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The id is bound as a parameter rather than concatenated into the SQL text.
            NpgsqlCommand Comm = new NpgsqlCommand("DELETE FROM previsao_orcamentaria WHERE p_id=@p_id", Conn);
            Comm.Parameters.AddWithValue("p_id", objPrevisaoOrcamentaria.p_id);

            try
            {
                Conn.Open();
                // ExecuteScalar runs the DELETE; the result is discarded because a DELETE returns
                // no columns.
                Comm.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // The caller receives the complete exception text, stack trace included, in place
                // of "OK", so callers compare the result against "OK" to detect success.
                return e.ToString();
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
        /// For each forecast in the list, recomputes the month's daily sales for the forecast's
        /// department and stores the month total in p_realizad. It then upserts one resumo_diario
        /// row per day that had sales, filled with receipts, payables, purchases and pending orders
        /// as of that day. The list items are changed in place, and the same list is returned after
        /// commit; null is returned after a rollback.
        /// </summary>
        public static List<CL_PrevisaoOrcamentaria> SomaVendas(List<CL_PrevisaoOrcamentaria> objListPrevisaoOrcamentaria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Open and BeginTransaction run before the try block. A failure to connect or to start
            // the transaction therefore reaches the caller as an exception instead of being logged
            // and turned into null.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();

            string strSQL = "select mov_data, sum(mov_valor1) as realizado, SUM(CASE WHEN nf_dupl = 0 THEN nf_totnota END) as vdaav, SUM(CASE WHEN nf_dupl <> 0 THEN nf_totnota END) as vdaap from movest " +
                            "LEFT JOIN movnf ON mov_nfisc = nf_nota AND mov_fornec = nf_clicod AND nf_serie = mov_serie " +
                            "LEFT join dptos on dp_cod = @dpto " +
                            "LEFT join grupo on mov_ntoper = gru_cod " +
                            "WHERE mov_tipo = 2 and mov_data>=@datai and mov_data<=@dataf and est_ngrupo>= dp_grupoi and est_nsgrup>= dp_sgrupoi and est_ngrupo<= dp_grupof and est_nsgrup<= dp_sgrupof and(gru_tplct = 'S' or gru_tplct = 'T') " +
                            "group by mov_data " +
                            "order by mov_data ";

            try
            {
                NpgsqlDataReader dr;

                // All items share one transaction, so an exception on any item also rolls back the
                // writes made for earlier items.
                foreach (CL_PrevisaoOrcamentaria objPrevisaoOrcamentaria in objListPrevisaoOrcamentaria)
                {
                    // Builds the month range from p_ano and p_mes. For p_mes 4, dataInicio is day
                    // 1 of month 4; AddMonths(1) moves to day 1 of month 5, and AddDays(-1) steps
                    // back to day 30 of month 4. A p_mes outside 1 to 12 makes the DateTime
                    // constructor throw, which rolls the whole batch back.
                    DateTime dataInicio = new DateTime(objPrevisaoOrcamentaria.p_ano, objPrevisaoOrcamentaria.p_mes, 1);
                    DateTime dataFim = dataInicio.AddMonths(1).AddDays(-1);

                    // Zeroes the cash and credit sales columns of every resumo_diario row in the
                    // month, whatever the department, before the day rows below rewrite them. Days
                    // with no sales in this run keep these zeros, and their other columns stay as
                    // they were.
                    strSQL = "UPDATE resumo_diario set r_vda_avista=0, r_vda_aprazo=0 WHERE r_data >= @datai and r_data <= @dataf";
                    NpgsqlCommand CommUpdate = new NpgsqlCommand(strSQL, Conn, tran);
                    CommUpdate.Parameters.AddWithValue("datai", dataInicio);
                    CommUpdate.Parameters.AddWithValue("dataf", dataFim);
                    CommUpdate.ExecuteScalar();

                    // Per-day sales for the department: movements with mov_tipo 2 in the month
                    // whose product group and subgroup lie between the dptos row's
                    // dp_grupoi/dp_sgrupoi and dp_grupof/dp_sgrupof bounds, and whose operation
                    // group has gru_tplct 'S' or 'T'. realizado sums mov_valor1; vdaav and vdaap
                    // sum the joined invoice total nf_totnota, split by whether nf_dupl is zero.
                    // The group and subgroup bounds are each compared separately, not as a
                    // combined pair.
                    strSQL = "select mov_data, sum(mov_valor1) as realizado, SUM(CASE WHEN nf_dupl = 0 THEN nf_totnota END) as vdaav, SUM(CASE WHEN nf_dupl <> 0 THEN nf_totnota END) as vdaap from movest " +
                             "LEFT JOIN movnf ON mov_nfisc = nf_nota AND mov_fornec = nf_clicod AND nf_serie = mov_serie " +
                             "LEFT join dptos on dp_cod = @dpto " +
                            "LEFT join grupo on mov_ntoper = gru_cod " +
                             "WHERE mov_tipo = 2 and mov_data>=@datai and mov_data<=@dataf and est_ngrupo>= dp_grupoi and est_nsgrup>= dp_sgrupoi and est_ngrupo<= dp_grupof and est_nsgrup<= dp_sgrupof and(gru_tplct = 'S' or gru_tplct = 'T') " +
                             "group by mov_data " +
                             "order by mov_data ";

                    // Totals and the day list are reset, so a list passed through this method
                    // twice is not counted twice.
                    objPrevisaoOrcamentaria.p_realizad = 0;
                    objPrevisaoOrcamentaria.p_vdaap = 0;
                    objPrevisaoOrcamentaria.p_vdaav = 0;
                    // resumoDiario collects one entry per sales day; the second pass below reads
                    // it to fill in the other figures.
                    objPrevisaoOrcamentaria.resumoDiario = new List<CL_ResumoDiario>();

                    NpgsqlCommand Comm = new NpgsqlCommand(strSQL, Conn, tran);
                    Comm.Parameters.AddWithValue("dpto", objPrevisaoOrcamentaria.p_dpto);
                    Comm.Parameters.AddWithValue("datai", dataInicio);
                    Comm.Parameters.AddWithValue("dataf", dataFim);

                    // Rows arrive in mov_data order, one per day, because the query groups and
                    // orders by mov_data.
                    dr = Comm.ExecuteReader();

                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            CL_ResumoDiario objResumoDiario = new CL_ResumoDiario();
                            // A NULL day is mapped to the first day of year 1. In the other
                            // columns, a NULL sum (for example, a day with no matching invoice)
                            // becomes 0.
                            objResumoDiario.r_data = (dr["mov_data"]) is DBNull? Convert.ToDateTime("01/01/0001"): Convert.ToDateTime(dr["mov_data"]);
                            objResumoDiario.r_realizado = (dr["realizado"]) is DBNull ? 0 : Convert.ToDouble(dr["realizado"]);
                            objResumoDiario.r_vda_avista = (dr["vdaav"]) is DBNull ? 0 : Convert.ToDouble(dr["vdaav"]);
                            objResumoDiario.r_vda_aprazo = (dr["vdaap"]) is DBNull ? 0 : Convert.ToDouble(dr["vdaap"]);

                            objPrevisaoOrcamentaria.resumoDiario.Add(objResumoDiario);
                            // The month totals are sums of the day values, so p_realizad equals
                            // the sum of r_realizado over resumoDiario.
                            objPrevisaoOrcamentaria.p_realizad += objResumoDiario.r_realizado;
                            objPrevisaoOrcamentaria.p_vdaav += objResumoDiario.r_vda_avista;
                            objPrevisaoOrcamentaria.p_vdaap += objResumoDiario.r_vda_aprazo;
                        }
                        // The reader must be closed before the next command runs, because an
                        // Npgsql connection allows only one open reader at a time. The same rule
                        // explains every dr.Close() below.
                        dr.Close();
                        // Only p_realizad is saved to the forecast row; p_vdaav and p_vdaap exist
                        // only on the returned objects. When the month has no sales, this update
                        // is skipped: the stored p_realizad stays as it was while the object's
                        // value is 0.
                        strSQL = "UPDATE previsao_orcamentaria set p_realizad = @realizado WHERE p_id = @id ";
                        NpgsqlCommand CommUpdatePrev = new NpgsqlCommand(strSQL, Conn, tran);
                        CommUpdatePrev.Parameters.AddWithValue("id", objPrevisaoOrcamentaria.p_id);
                        CommUpdatePrev.Parameters.AddWithValue("realizado", objPrevisaoOrcamentaria.p_realizad);
                        CommUpdatePrev.ExecuteScalar();


                        // Second pass over the days collected above. Each day gets nine aggregate
                        // queries and then one upsert, all inside the same transaction.
                        foreach (var objResumoDiario in objPrevisaoOrcamentaria.resumoDiario)
                        {
                            // Receipts for the day: the sum of movduprec mr_valor where mr_acumul
                            // is 'C'. SUM over no matching rows gives NULL, which the DBNull check
                            // turns into 0; this NULL-to-0 rule applies to every aggregate below.
                            strSQL = "SELECT SUM(CASE WHEN mr_acumul='C' THEN mr_valor END) as recebdia FROM movduprec WHERE mr_data=@mr_data ";
                            NpgsqlCommand CommSoma = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSoma.Parameters.AddWithValue("mr_Data", objResumoDiario.r_data);
                            dr = CommSoma.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_recebimentos = (dr["recebdia"]) is DBNull ? 0 : Convert.ToDouble(dr["recebdia"]);
                                }
                                else
                                {
                                    objResumoDiario.r_recebimentos = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_recebimentos = 0;
                            }
                            dr.Close();

                            // Overdue receivables as of the day: the open balance dup_valor minus
                            // dup_vlpgto of duprec entries due on or before the day, counting only
                            // positive balances.
                            strSQL = "SELECT SUM(CASE WHEN dup_vcto <= @data AND (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as naorecebido FROM duprec WHERE dup_vcto<=@data ";
                            NpgsqlCommand CommSomaNaoRecebido = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaNaoRecebido.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaNaoRecebido.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_nao_recebido = (dr["naorecebido"]) is DBNull ? 0 : Convert.ToDouble(dr["naorecebido"]);
                                }
                                else
                                {
                                    objResumoDiario.r_nao_recebido = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_nao_recebido = 0;
                            }
                            dr.Close();

                            // Receivables not yet due: the same positive open balance, for entries
                            // due after the day. Together with the previous query, this splits
                            // every positive open balance in duprec by due date relative to the
                            // day.
                            strSQL = "SELECT SUM(CASE WHEN dup_vcto > @data AND (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as areceber FROM duprec WHERE dup_vcto>@data ";
                            NpgsqlCommand CommSomaAReceber = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaAReceber.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaAReceber.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_a_receber = (dr["areceber"]) is DBNull ? 0 : Convert.ToDouble(dr["areceber"]);
                                }
                                else
                                {
                                    objResumoDiario.r_a_receber = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_a_receber = 0;
                            }
                            dr.Close();

                            // Purchases on that exact day: movements with mov_tipo 1 and operation
                            // group 'S' or 'T', split into cash and credit by the joined invoice's
                            // nf_dupl, in the same way as sales.
                            strSQL = "select sum(mov_valor1) as compras, SUM(CASE WHEN nf_dupl = 0 THEN nf_totnota END) as compraav, SUM(CASE WHEN nf_dupl <> 0 THEN nf_totnota END) as compraap from movest " +
                                        "LEFT JOIN movnf ON mov_nfisc = nf_nota AND mov_fornec = nf_clicod AND nf_serie = mov_serie " +
                                     "LEFT join grupo on mov_ntoper = gru_cod " +
                                        "WHERE mov_tipo = 1 and mov_data=@data and (gru_tplct = 'S' or gru_tplct = 'T') ";
                            NpgsqlCommand CommSomaCmpAvistaAprazo = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaCmpAvistaAprazo.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaCmpAvistaAprazo.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_cpa_avista = (dr["compraav"]) is DBNull ? 0 : Convert.ToDouble(dr["compraav"]);
                                    objResumoDiario.r_cpa_aprazo = (dr["compraap"]) is DBNull ? 0 : Convert.ToDouble(dr["compraap"]);
                                }
                                else
                                {
                                    objResumoDiario.r_cpa_aprazo = 0;
                                    objResumoDiario.r_cpa_avista = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_cpa_aprazo = 0;
                                objResumoDiario.r_cpa_avista = 0;
                            }
                            dr.Close();

                            // Payments for the day: the sum of movduppag mr_valor where mr_acumul
                            // is 'D'.
                            strSQL = "SELECT SUM(CASE WHEN mr_acumul='D' THEN mr_valor END) as pgtodia FROM movduppag WHERE mr_data=@mr_data ";
                            NpgsqlCommand CommPgtoDia = new NpgsqlCommand(strSQL, Conn, tran);
                            CommPgtoDia.Parameters.AddWithValue("mr_Data", objResumoDiario.r_data);
                            dr = CommPgtoDia.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_pagamentos = (dr["pgtodia"]) is DBNull ? 0 : Convert.ToDouble(dr["pgtodia"]);
                                }
                                else
                                {
                                    objResumoDiario.r_pagamentos = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_pagamentos = 0;
                            }
                            dr.Close();

                            // Overdue payables: the positive open balance of duppag entries due on
                            // or before the day, mirroring the receivables query on duprec.
                            strSQL = "SELECT SUM(CASE WHEN dup_vcto <= @data AND (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as naopago FROM duppag WHERE dup_vcto<=@data ";
                            NpgsqlCommand CommSomaNaoPago = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaNaoPago.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaNaoPago.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_nao_pago = (dr["naopago"]) is DBNull ? 0 : Convert.ToDouble(dr["naopago"]);
                                }
                                else
                                {
                                    objResumoDiario.r_nao_pago = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_nao_pago = 0;
                            }
                            dr.Close();

                            // Payables not yet due: the positive open balance of duppag entries
                            // due after the day.
                            strSQL = "SELECT SUM(CASE WHEN dup_vcto > @data AND (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as apagar FROM duppag WHERE dup_vcto>@data ";
                            NpgsqlCommand CommSomaAPagar = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaAPagar.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaAPagar.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_a_pagar = (dr["apagar"]) is DBNull ? 0 : Convert.ToDouble(dr["apagar"]);
                                }
                                else
                                {
                                    objResumoDiario.r_a_pagar = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_a_pagar = 0;
                            }
                            dr.Close();

                            // Orders still to invoice: pedidos dated on or before the day with
                            // ped_nota 0, valued at the remaining quantity ped_qtdade minus
                            // ped_qtrec times ped_preco. For example, 10 ordered, 4 received and a
                            // price of 2.5 give 15.
                            strSQL = "SELECT SUM(CASE WHEN ped_Data <=@data AND ped_nota = 0 THEN ((ped_qtdade-ped_qtrec)*ped_preco) END) as pedidosafaturar FROM pedidos WHERE ped_data<=@data ";
                            NpgsqlCommand CommSomaPedidos = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaPedidos.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaPedidos.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_pedidos = (dr["pedidosafaturar"]) is DBNull ? 0 : Convert.ToDouble(dr["pedidosafaturar"]);
                                }
                                else
                                {
                                    objResumoDiario.r_pedidos = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_pedidos = 0;
                            }
                            dr.Close();

                            // Requisitions still to invoice: requis dated on or before the day
                            // with req_nota 0, valued at the full req_qtdade times req_preco and
                            // stored in r_ordemservico.
                            strSQL = "SELECT SUM(CASE WHEN req_Data <=@data AND req_nota = 0 THEN (req_qtdade*req_preco) END) as requisafaturar FROM requis WHERE req_data<=@data ";
                            NpgsqlCommand CommSomaRequis = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSomaRequis.Parameters.AddWithValue("data", objResumoDiario.r_data);
                            dr = CommSomaRequis.ExecuteReader();
                            if (dr.HasRows)
                            {
                                if (dr.Read())
                                {
                                    objResumoDiario.r_ordemservico = (dr["requisafaturar"]) is DBNull ? 0 : Convert.ToDouble(dr["requisafaturar"]);
                                }
                                else
                                {
                                    objResumoDiario.r_ordemservico = 0;
                                }
                            }
                            else
                            {
                                objResumoDiario.r_ordemservico = 0;
                            }
                            dr.Close();

                            // This existence check chooses between UPDATE and INSERT for the day's
                            // summary row. The check and the write both run inside the same
                            // transaction.
                            strSQL = "SELECT r_data FROM resumo_diario WHERE r_data=@r_data";
                            NpgsqlCommand CommSearch = new NpgsqlCommand(strSQL, Conn, tran);
                            CommSearch.Parameters.AddWithValue("r_Data", objResumoDiario.r_data);
                            dr = CommSearch.ExecuteReader();
                            if (dr.HasRows)
                            {
                                strSQL = "UPDATE resumo_diario SET r_vda_avista=@r_vda_avista, r_vda_aprazo=@r_vda_aprazo, r_recebimentos=@r_recebimentos, r_nao_recebido=@r_nao_recebido, r_a_receber=@r_a_receber, " +
                                         "r_cpa_avista=@r_cpa_avista, r_cpa_aprazo=@r_cpa_aprazo, r_pagamentos=@r_pagamentos, r_nao_pago=@r_nao_pago, r_a_pagar=@r_a_pagar, r_pedidos=@r_pedidos, r_ordemservico=@r_ordemservico " +
                                         "WHERE r_data=@r_data";
                            }
                            else
                            {
                                // New rows get 0 in r_inventario, r_est_parado12,
                                // r_est_parado_12m, r_ticket_medio and r_filial, which the UPDATE
                                // branch leaves untouched.
                                strSQL = "INSERT INTO resumo_diario (r_data, r_vda_avista, r_vda_aprazo, r_recebimentos, r_nao_recebido, r_pagamentos, r_nao_pago, r_pedidos, r_ordemservico, " +
                                         "r_cpa_avista, r_cpa_aprazo, r_inventario, r_est_parado12, r_est_parado_12m, r_ticket_medio, r_a_receber, r_a_pagar, r_filial) " +
                                         "values (@r_data, @r_vda_avista, @r_vda_aprazo, @r_recebimentos, @r_nao_recebido, @r_pagamentos, @r_nao_pago, @r_pedidos, @r_ordemservico, " +
                                         "@r_cpa_avista, @r_cpa_aprazo, 0, 0, 0, 0, @r_a_receber, @r_a_pagar, 0)";
                            }
                            // The search reader is closed only after the SQL text is chosen,
                            // because HasRows is read from it first.
                            dr.Close();
                            // One parameter set serves both statements, since the UPDATE and the
                            // INSERT use the same placeholder names. The day's r_realizado is not
                            // among them, so it is not stored in resumo_diario.
                            NpgsqlCommand CommIns = new NpgsqlCommand(strSQL, Conn, tran);
                            CommIns.Parameters.AddWithValue("r_data", objResumoDiario.r_data);
                            CommIns.Parameters.AddWithValue("r_vda_avista", objResumoDiario.r_vda_avista);
                            CommIns.Parameters.AddWithValue("r_vda_aprazo", objResumoDiario.r_vda_aprazo);
                            CommIns.Parameters.AddWithValue("r_recebimentos", objResumoDiario.r_recebimentos);
                            CommIns.Parameters.AddWithValue("r_nao_recebido", objResumoDiario.r_nao_recebido);
                            CommIns.Parameters.AddWithValue("r_a_receber", objResumoDiario.r_a_receber);
                            CommIns.Parameters.AddWithValue("r_pagamentos", objResumoDiario.r_pagamentos);
                            CommIns.Parameters.AddWithValue("r_nao_pago", objResumoDiario.r_nao_pago);
                            CommIns.Parameters.AddWithValue("r_a_pagar", objResumoDiario.r_a_pagar);
                            CommIns.Parameters.AddWithValue("r_pedidos", objResumoDiario.r_pedidos);
                            CommIns.Parameters.AddWithValue("r_ordemservico", objResumoDiario.r_ordemservico);
                            CommIns.Parameters.AddWithValue("r_cpa_aprazo", objResumoDiario.r_cpa_aprazo);
                            CommIns.Parameters.AddWithValue("r_cpa_avista", objResumoDiario.r_cpa_avista);
                            CommIns.ExecuteScalar();
                        }
                    }
                    else
                    {
                        dr.Close();
                    }
                }
                // The commit happens only after every forecast and day is written, so other
                // readers see either all summaries rebuilt or none of them.
                tran.Commit();
                return objListPrevisaoOrcamentaria;
            }
            catch (Exception e)
            {
                // Rollback undoes the zeroing, the p_realizad updates and every upsert made so
                // far. The list objects already changed in memory are not restored, but null is
                // returned instead of the list.
                tran.Rollback();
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

        /// <summary>
        /// Lists the forecasts of one year, optionally narrowed by department and store; a 0 for
        /// dpto or loja means no filter on that column. Returns an empty list when nothing matches
        /// and null on error.
        /// </summary>
        public static List<CL_PrevisaoOrcamentaria> listarPrevisao(int loja, int ano, int dpto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQL = "SELECT * FROM previsao_orcamentaria ";
            strSQL += " WHERE p_ano=@p_ano ";
            // Filter clauses are appended to the SQL only for non-zero arguments; their values are
            // still bound as parameters rather than placed in the text.
            if (dpto != 0)
            {
                strSQL += " AND p_dpto=@p_dpto ";
            }
            if (loja != 0)
            {
                strSQL += " AND p_loja=@p_loja ";
            }
            // Every row here shares the same p_ano, so in effect the rows are ordered by month.
            strSQL += " ORDER BY p_mes,p_ano";
            List<CL_PrevisaoOrcamentaria> lstPrevisaoOrcamentaria = new List<CL_PrevisaoOrcamentaria>();
            NpgsqlCommand Comm = new NpgsqlCommand(strSQL, Conn);
            Comm.Parameters.AddWithValue("p_ano", ano);
            Comm.Parameters.AddWithValue("p_loja", loja);
            Comm.Parameters.AddWithValue("p_dpto", dpto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader();
                // Both branches return the same list; with no rows it is simply empty, never null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is mapped by the CL_PrevisaoOrcamentaria constructor that takes
                        // the data reader positioned on that row.
                        lstPrevisaoOrcamentaria.Add(new CL_PrevisaoOrcamentaria(dr));
                    }
                    dr.Close();
                    return lstPrevisaoOrcamentaria;
                }
                else
                {
                    return lstPrevisaoOrcamentaria;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Null signals a failure, which callers can tell apart from an empty result.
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

        /// <summary>
        /// Overwrites every editable column of the forecast with the given p_id. p_realizad is not
        /// in the SET list, so the value written by SomaVendas survives an edit. Returns "OK" even
        /// when no row has that id, and the exception text on failure.
        /// </summary>
        public static string alterarPrevisaoOrcamentaria(CL_PrevisaoOrcamentaria objPrevisaoOrcamentaria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                // The command is built inside try, so any error while setting up parameters is
                // logged and returned like a database error.
                NpgsqlCommand Comm = new NpgsqlCommand("UPDATE previsao_orcamentaria SET p_dpto=@p_dpto, p_mes=@p_mes, p_ano=@p_ano, p_anomes=@p_anomes, p_loja=@p_loja, p_objetivo=@p_objetivo, p_nomeloja=@p_nomeloja, p_nomedpto=@p_nomedpto WHERE p_id=@p_id", Conn);
                Comm.Parameters.AddWithValue("p_id", objPrevisaoOrcamentaria.p_id);
                Comm.Parameters.AddWithValue("p_dpto", objPrevisaoOrcamentaria.p_dpto);
                Comm.Parameters.AddWithValue("p_mes", objPrevisaoOrcamentaria.p_mes);
                Comm.Parameters.AddWithValue("p_ano", objPrevisaoOrcamentaria.p_ano);
                Comm.Parameters.AddWithValue("p_anomes", objPrevisaoOrcamentaria.p_anomes);
                Comm.Parameters.AddWithValue("p_loja", objPrevisaoOrcamentaria.p_loja);
                Comm.Parameters.AddWithValue("p_objetivo", objPrevisaoOrcamentaria.p_objetivo);
                Comm.Parameters.AddWithValue("p_nomeloja", objPrevisaoOrcamentaria.p_nomeloja);
                Comm.Parameters.AddWithValue("p_nomedpto", objPrevisaoOrcamentaria.p_nomedpto);
                Comm.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts a new forecast row using the p_id already set on the object, which buscaCod can
        /// supply as the next free value. p_realizad is not inserted, so it takes the column's
        /// default until SomaVendas runs.
        /// </summary>
        public static string cadPrevisaoOrcamentaria(CL_PrevisaoOrcamentaria objPrevisaoOrcamentaria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                // The column list and the VALUES list must stay in the same order; each value is
                // bound by parameter name.
                NpgsqlCommand Comm = new NpgsqlCommand("INSERT INTO previsao_orcamentaria (p_id, p_dpto, p_mes, p_ano, p_anomes, p_loja, p_objetivo,p_nomeloja, p_nomedpto) VALUES (@p_id, @p_dpto, @p_mes, @p_ano, @p_anomes, @p_loja, @p_objetivo, @p_nomeloja, @p_nomedpto)", Conn);
                Comm.Parameters.AddWithValue("p_id", objPrevisaoOrcamentaria.p_id);
                Comm.Parameters.AddWithValue("p_dpto", objPrevisaoOrcamentaria.p_dpto);
                Comm.Parameters.AddWithValue("p_mes", objPrevisaoOrcamentaria.p_mes);
                Comm.Parameters.AddWithValue("p_ano", objPrevisaoOrcamentaria.p_ano);
                Comm.Parameters.AddWithValue("p_anomes", objPrevisaoOrcamentaria.p_anomes);
                Comm.Parameters.AddWithValue("p_loja", objPrevisaoOrcamentaria.p_loja);
                Comm.Parameters.AddWithValue("p_objetivo", objPrevisaoOrcamentaria.p_objetivo);
                Comm.Parameters.AddWithValue("p_nomeloja", objPrevisaoOrcamentaria.p_nomeloja);
                Comm.Parameters.AddWithValue("p_nomedpto", objPrevisaoOrcamentaria.p_nomedpto);
                Comm.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists the forecasts of one year whose p_mes is mes or later, optionally for one
        /// department; 0 for dpto means all departments. For mes 3, rows with p_mes 3 or higher in
        /// that year are returned.
        /// </summary>
        public static List<CL_PrevisaoOrcamentaria> listar(int mes, int ano, int dpto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQL = "SELECT * FROM previsao_orcamentaria ";
            // The dpto parameter is bound in both cases, but only the first query text refers to
            // it.
            if (dpto != 0)
            {
                strSQL += " WHERE p_mes>=@p_mes and p_ano=@p_ano and p_dpto=@p_dpto ";
            }
            else
            {
                strSQL += " WHERE p_mes>=@p_mes and p_ano=@p_ano ";
            }
            // Sorting by p_mes first lists the months in calendar order within the single year
            // selected.
            strSQL += " ORDER BY p_mes,p_ano";
            List<CL_PrevisaoOrcamentaria> lstPrevisaoOrcamentaria = new List<CL_PrevisaoOrcamentaria>();
            NpgsqlCommand Comm = new NpgsqlCommand(strSQL, Conn);
            Comm.Parameters.AddWithValue("p_mes", mes);
            Comm.Parameters.AddWithValue("p_ano", ano);
            Comm.Parameters.AddWithValue("p_dpto", dpto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstPrevisaoOrcamentaria.Add(new CL_PrevisaoOrcamentaria(dr));
                    }
                    dr.Close();
                    return lstPrevisaoOrcamentaria;
                }
                else
                {
                    return lstPrevisaoOrcamentaria;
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
        
        /// <summary>
        /// Fetches one forecast by its id, passed as text. Returns null when no row matches or when
        /// an error occurs.
        /// </summary>
        public static CL_PrevisaoOrcamentaria buscaPrevisaoOrcamentaria(string codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Comm = new NpgsqlCommand(string.Concat(new string[]
            {   "SELECT * FROM previsao_orcamentaria",
                " WHERE p_id=@p_id ORDER BY p_id"
            }), Conn);
            // The id string is bound as the parameter value as it is; this method does not convert
            // it to a number.
            Comm.Parameters.AddWithValue("p_id", codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row read is returned, so p_id is treated as identifying a
                    // single forecast.
                    if (dr.Read())
                    {
                        return new CL_PrevisaoOrcamentaria(dr);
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
