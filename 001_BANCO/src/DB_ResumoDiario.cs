/*
 * Builds financial summaries from a PostgreSQL database for a date range of daily rows, for a
 * whole year by month, or for a single period. Every method first hands con to
 * DB_Funcoes.DesmontaConexao, rebuilds the shared static Conexao.CONEXAO through montaDAO, and
 * then replaces the class-wide Conn with a new connection, so each call rewrites that shared
 * state. Where a method runs several queries, they go one after another on that one connection,
 * and each reader is closed before the next command executes. Failures are logged through
 * DB_Funcoes.gravaErro, and the method returns null instead of throwing.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BANCO
{
    public class DB_ResumoDiario : Conexao
    {
        /// <summary>
        /// Replaced at the start of each call and closed in that call's finally block once it is
        /// open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns one entry per resumo_diario row dated from dataI to dataF inclusive, oldest
        /// first. A filial above zero limits the rows to that branch, while zero or less returns
        /// every branch. No matching rows gives an empty list, and null means the query failed.
        /// </summary>
        public static List<CL_ResumoDiario> listarResumo(string con, DateTime dataI, DateTime dataF, int filial)
        {
            // montaDAO runs only after DesmontaConexao has been given con, and Conn is built from
            // its result; the same three steps open every method here.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string c = "SELECT * FROM resumo_diario LEFT JOIN filial ON r_filial=f_codigo WHERE r_data>=@dataI AND r_data<=@dataF";
            if (filial > 0)
            {
                c += " AND r_filial=@filial";
            }
            c += " ORDER BY r_data";
            List<CL_ResumoDiario> oLista = new List<CL_ResumoDiario>();
            NpgsqlCommand cmd = new NpgsqlCommand(c, Conn);
            // The dates are sent without their time of day. For example, a dataF of 2020-03-31
            // at 18:00 still includes every row dated the 31st.
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);
            cmd.Parameters.AddWithValue("filial", filial);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The LEFT JOIN keeps summary rows whose r_filial has no filial row; their
                        // f_nome is DBNull, and ToString turns that into an empty r_nome.
                        oLista.Add(new CL_ResumoDiario(dr) { r_nome = dr["f_nome"].ToString().Trim() });
                    }
                    dr.Close();
                    return oLista;
                }
                else
                {
                    return oLista;
                }
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
        /// Builds a twelve-entry list for the year ano and fills four monthly totals: credits
        /// received from movduprec, debits paid from movduppag, and still-open balances of
        /// receivable and payable titles grouped by due month. Returns null on failure.
        /// </summary>
        public static List<CL_ResumoDiario> listarResumoAnual(int ano, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            List<CL_ResumoDiario> oLista = new List<CL_ResumoDiario>();
            // Each placeholder gets an r_data parsed by Convert.ToDateTime from a day/month/year
            // string built for month i. The readers below find entries only by r_data.Month.
            for (int i = 1; i <= 12; i++)
            {
                oLista.Add(new CL_ResumoDiario() { r_data = Convert.ToDateTime("01/" + i.ToString("00") + "/" + ano.ToString("0000")) });
            }
            // Each query returns at most one row per month that has data. Months with no rows are
            // left untouched in the list and keep whatever value the CL_ResumoDiario constructor
            // gave those fields.
            var cmd = new NpgsqlCommand("SELECT extract(month from mr_data) as mes, SUM(CASE WHEN mr_acumul='C' THEN mr_valor END) as recebimentos FROM movduprec WHERE extract(year from mr_data)=@ano GROUP BY extract(month from mr_data)", Conn);
            var cmd1 = new NpgsqlCommand("SELECT extract(month from mr_data) as mes, SUM(CASE WHEN mr_acumul='D' THEN mr_valor END) as pagamentos FROM movduppag WHERE extract(year from mr_data)=@ano GROUP BY extract(month from mr_data)", Conn);
            // Only positive remaining balances count. A title of 100 with 30 paid adds 70, while
            // one of 50 with 60 paid adds nothing. A month whose titles are all settled sums to
            // NULL, which becomes 0 below.
            var cmd2 = new NpgsqlCommand("SELECT extract(month from dup_vcto) as mes, SUM(CASE WHEN dup_valor-dup_vlpgto > 0 THEN (dup_valor-dup_vlpgto) END) as areceber FROM duprec WHERE extract(year from dup_vcto)=@ano GROUP BY extract(month from dup_vcto)", Conn);
            var cmd3 = new NpgsqlCommand("SELECT extract(month from dup_vcto) as mes, SUM(CASE WHEN dup_valor - dup_vlpgto > 0 THEN(dup_valor - dup_vlpgto) END) as apagar FROM duppag WHERE extract(year from dup_vcto)=@ano GROUP BY extract(month from dup_vcto)", Conn);

            cmd.Parameters.AddWithValue("ano", ano);
            cmd1.Parameters.AddWithValue("ano", ano);
            cmd2.Parameters.AddWithValue("ano", ano);
            cmd3.Parameters.AddWithValue("ano", ano);

            try
            {
                Conn.Open();
                // The four readers run in sequence on the same open connection, so each is closed
                // before the next ExecuteReader.
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // A NULL month maps to 0, which matches none of the months 1 to 12, so
                        // that row is dropped.
                        int mes = (dr["mes"] is DBNull) ? 0 : Convert.ToInt32(dr["mes"]);
                        foreach (var item in oLista)
                        {
                            if(item.r_data.Month == mes)
                            {
                                // The CASE has no ELSE, so a month that has movements but none of
                                // type 'C' sums to NULL and is stored as 0.
                                item.r_recebimentos = (dr["recebimentos"] is DBNull) ? 0 : Convert.ToDouble(dr["recebimentos"]);
                                break;
                            }
                        }
                    }
                }
                dr.Close();

                dr = cmd1.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int mes = (dr["mes"] is DBNull) ? 0 : Convert.ToInt32(dr["mes"]);
                        foreach (var item in oLista)
                        {
                            if (item.r_data.Month == mes)
                            {
                                item.r_pagamentos = (dr["pagamentos"] is DBNull) ? 0 : Convert.ToDouble(dr["pagamentos"]);
                                break;
                            }
                        }
                    }
                }
                dr.Close();

                dr = cmd2.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int mes = (dr["mes"] is DBNull) ? 0 : Convert.ToInt32(dr["mes"]);
                        foreach (var item in oLista)
                        {
                            if (item.r_data.Month == mes)
                            {
                                item.r_nao_recebido = (dr["areceber"] is DBNull) ? 0 : Convert.ToDouble(dr["areceber"]);
                                break;
                            }
                        }
                    }
                }
                dr.Close();

                dr = cmd3.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int mes = (dr["mes"] is DBNull) ? 0 : Convert.ToInt32(dr["mes"]);
                        foreach (var item in oLista)
                        {
                            if (item.r_data.Month == mes)
                            {
                                item.r_nao_pago = (dr["apagar"] is DBNull) ? 0 : Convert.ToDouble(dr["apagar"]);
                                break;
                            }
                        }
                    }
                }
                dr.Close();

                // The list holds all twelve entries whatever the queries found, including months
                // with no data.
                return oLista;
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
        /// Totals one period into a single CL_ResumoDiario: credit sales and purchases from movnf,
        /// amounts received and paid, and open receivable and payable balances due in the range. It
        /// also adds open order and requisition values, which ignore the dates. Returns null if any
        /// of the seven queries fails.
        /// </summary>
        public static CL_ResumoDiario SomaValoresResumo(DateTime datai, DateTime dataf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Only notes with nf_dupl=0 whose group has gru_tplct 'S' or 'T' count. Because the
            // WHERE tests gru_tplct, notes with no matching grupo row are dropped despite the LEFT
            // JOIN. An nf_tipo of 2 feeds vendas and 1 feeds compras.
            var cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN nf_tipo = 2 AND nf_dupl=0 THEN nf_totnota END) as vendas, SUM(CASE WHEN nf_tipo = 1 AND nf_dupl=0 THEN nf_totnota END) as compras FROM movnf LEFT join grupo on nf_grupo = gru_cod WHERE nf_data>=@datai and nf_data<=@dataf AND (gru_tplct = 'S' or gru_tplct = 'T')", Conn);
            // Unlike listarResumo, the dates are sent here with their time of day.
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);

            CL_ResumoDiario objResumo = new CL_ResumoDiario();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // An aggregate without GROUP BY returns exactly one row even when nothing matches,
                // so the read succeeds and its NULL sums become 0.
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_vda_aprazo = (dr["vendas"] is DBNull) ? 0 : Convert.ToDouble(dr["vendas"]);
                    objResumo.r_cpa_aprazo = (dr["compras"] is DBNull) ? 0 : Convert.ToDouble(dr["compras"]);
                }
                dr.Close();

                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN mr_acumul='C' THEN mr_valor END) as recebimentos FROM movduprec WHERE mr_data>=@datai AND mr_data<=@dataf ", Conn);
                cmd.Parameters.AddWithValue("datai", datai);
                cmd.Parameters.AddWithValue("dataf", dataf);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_recebimentos = (dr["recebimentos"] is DBNull) ? 0 : Convert.ToDouble(dr["recebimentos"]);
                }
                dr.Close();

                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN mr_acumul='D' THEN mr_valor END) as pagamentos FROM movduppag WHERE mr_data>=@datai AND mr_data<=@dataf ", Conn);
                cmd.Parameters.AddWithValue("datai", datai);
                cmd.Parameters.AddWithValue("dataf", dataf);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_pagamentos = (dr["pagamentos"] is DBNull) ? 0 : Convert.ToDouble(dr["pagamentos"]);
                }
                dr.Close();


                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as areceber FROM duprec WHERE dup_vcto>=@datai AND dup_vcto<=@dataf", Conn);
                cmd.Parameters.AddWithValue("datai", datai);
                cmd.Parameters.AddWithValue("dataf", dataf);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_a_receber = (dr["areceber"] is DBNull) ? 0 : Convert.ToDouble(dr["areceber"]);
                }
                dr.Close();

                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN (dup_valor-dup_vlpgto) > 0 THEN (dup_valor-dup_vlpgto) END) as apagar FROM duppag WHERE dup_vcto>=@datai AND dup_vcto<=@dataf", Conn);
                cmd.Parameters.AddWithValue("datai", datai);
                cmd.Parameters.AddWithValue("dataf", dataf);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_a_pagar = (dr["apagar"] is DBNull) ? 0 : Convert.ToDouble(dr["apagar"]);
                }
                dr.Close();


                // No date filter applies: this is the value still to bill on every order with
                // ped_nota 0, counting only the quantity not yet received. For example, 10
                // ordered, 4 received and a price of 5 give 30.
                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN ped_nota = 0 THEN ((ped_qtdade-ped_qtrec)*ped_preco) END) as pedidosafaturar FROM pedidos WHERE ped_nota = 0 ", Conn);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_pedidos = (dr["pedidosafaturar"] is DBNull) ? 0 : Convert.ToDouble(dr["pedidosafaturar"]);
                }
                dr.Close();



                // Also undated: requisitions with req_nota 0 add their full quantity times price
                // into r_ordemservico.
                cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN req_nota = 0 THEN (req_qtdade*req_preco) END) as requisafaturar FROM requis WHERE req_nota = 0 ", Conn);
                dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    objResumo.r_ordemservico = (dr["requisafaturar"] is DBNull) ? 0 : Convert.ToDouble(dr["requisafaturar"]);
                }
                dr.Close();
                return objResumo;
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
