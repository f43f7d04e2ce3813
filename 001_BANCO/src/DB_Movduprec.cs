using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for movduprec, the movements (entries, payments, reversals) of the receivable
    /// bills. mr_acumul "C" marks a credit to the customer (a payment); any other value a debit.
    /// </summary>
    public class DB_Movduprec : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists movements. Each filter applies only when set: titulo, parc, banco, vend, recibo and
        /// crid above zero; dataI/dataF other than 01/01/0001; clicodI/clicodF above zero as a
        /// customer range. tipo "RAZAOAUX" orders for the customer ledger (date, bill, instalment,
        /// entry); any other tipo ("TODOS") orders by entry. Empty when nothing matches, null when
        /// the query fails.
        /// </summary>
        public static List<CL_Movduprec> listar(long titulo, int parc, int banco, DateTime dataI, DateTime dataF, int clicodI, int clicodF, string tipo, int vend, int recibo, int crid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM movduprec WHERE mr_lcto >= 0";
            if (titulo > 0) sql += " AND mr_duplic=@titulo";
            if (parc > 0) sql += " AND mr_parc=@parc";
            if (banco > 0) sql += " AND mr_bco=@banco";
            if (dataI.ToShortDateString() != "01/01/0001") sql += " AND mr_data>=@dataI";
            if (dataF.ToShortDateString() != "01/01/0001") sql += " AND mr_data<=@dataF";
            if (clicodI > 0) sql += " AND mr_codcli>=@clicodI";
            if (clicodF > 0) sql += " AND mr_codcli<=@clicodF";
            if (vend > 0) sql += " AND mr_vend=@vend";
            if (recibo > 0) sql += " AND mr_recibo=@recibo";
            if (crid > 0) sql += " AND mr_crid=@crid";
            sql += tipo == "RAZAOAUX" ? " ORDER BY mr_data, mr_duplic, mr_parc, mr_lcto" : " ORDER BY mr_lcto";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("titulo", titulo);
            cmd.Parameters.AddWithValue("parc", parc);
            cmd.Parameters.AddWithValue("banco", banco);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("clicodI", clicodI);
            cmd.Parameters.AddWithValue("clicodF", clicodF);
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("recibo", recibo);
            cmd.Parameters.AddWithValue("crid", crid);
            List<CL_Movduprec> list = new List<CL_Movduprec>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Movduprec(dr) { mr_crid = dr["mr_crid"] is DBNull ? 0 : Convert.ToInt32(dr["mr_crid"]) });
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Balance of customer clicod before dataI: debits minus credits of every earlier movement.
        /// Returns -1.001, the value callers test for, when the query fails.
        /// </summary>
        public static double calculaSaldoInicial(int clicod, DateTime dataI, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(SUM(CASE WHEN mr_acumul='C' THEN -mr_valor ELSE mr_valor END), 0) " +
                                                  "FROM movduprec WHERE mr_codcli=@clicod AND mr_data<@dataI", Conn);
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            try
            {
                Conn.Open();
                return Math.Round(Convert.ToDouble(cmd.ExecuteScalar()), 2);
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return -1.001;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Payments (credit movements) received between dataI and dataF on bills of salespeople
        /// repI to repF (an upper bound of 0 means no upper bound), by salesperson and date, each
        /// with its commission. mr_cliente comes back as "code - name". Null when the query fails.
        /// </summary>
        public static List<CL_Movduprec> getComissao(DateTime dataI, DateTime dataF, int repI, int repF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM movduprec WHERE mr_acumul='C' AND mr_data>=@dataI AND mr_data<=@dataF AND mr_vend>=@repI";
            if (repF > 0) sql += " AND mr_vend<=@repF";
            sql += " ORDER BY mr_vend, mr_data, mr_duplic, mr_parc";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("repI", repI);
            cmd.Parameters.AddWithValue("repF", repF);
            List<CL_Movduprec> list = new List<CL_Movduprec>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_Movduprec obj = new CL_Movduprec(dr);
                    obj.mr_cliente = obj.mr_codcli + " - " + obj.mr_cliente;
                    // A stored commission value wins; otherwise it is the rate applied to the payment.
                    if (obj.mr_vlrcomis == 0) obj.mr_vlrcomis = Math.Round(obj.mr_valor * obj.mr_comis / 100, 2);
                    list.Add(obj);
                }
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Receivables trial balance per customer of the code range (financeiro): debits
        /// (mr_acumul other than "C") and credits of the period in mr_debito / mr_credito, and in
        /// mr_valor the balance at dataF (everything up to dataF, debits minus credits). A customer
        /// with all three at zero is kept only when zerada is "S". Null when the query fails.
        /// </summary>
        public static List<CL_Movduprec> balanceteAuxiliar(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT mr_codcli, MAX(mr_cliente) AS mr_cliente, " +
                "SUM(CASE WHEN mr_acumul <> 'C' AND mr_data >= @dataI AND mr_data <= @dataF THEN mr_valor ELSE 0 END) AS debito, " +
                "SUM(CASE WHEN mr_acumul = 'C' AND mr_data >= @dataI AND mr_data <= @dataF THEN mr_valor ELSE 0 END) AS credito, " +
                "SUM(CASE WHEN mr_data <= @dataF THEN (CASE WHEN mr_acumul = 'C' THEN -mr_valor ELSE mr_valor END) ELSE 0 END) AS saldo " +
                "FROM movduprec WHERE mr_codcli >= @clicodI AND mr_codcli <= @clicodF GROUP BY mr_codcli ORDER BY mr_codcli", Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("clicodI", clicodI);
            cmd.Parameters.AddWithValue("clicodF", clicodF);
            List<CL_Movduprec> list = new List<CL_Movduprec>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_Movduprec m = new CL_Movduprec();
                    m.mr_codcli = dr["mr_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["mr_codcli"]);
                    m.mr_cliente = dr["mr_cliente"].ToString().Trim();
                    m.mr_debito = Math.Round(dr["debito"] is DBNull ? 0 : Convert.ToDouble(dr["debito"]), 2);
                    m.mr_credito = Math.Round(dr["credito"] is DBNull ? 0 : Convert.ToDouble(dr["credito"]), 2);
                    m.mr_valor = Math.Round(dr["saldo"] is DBNull ? 0 : Convert.ToDouble(dr["saldo"]), 2);
                    if (zerada == "S" || m.mr_debito != 0 || m.mr_credito != 0 || m.mr_valor != 0)
                        list.Add(m);
                }
                return list;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
