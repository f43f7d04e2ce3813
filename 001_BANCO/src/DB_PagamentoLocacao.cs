/*
 * Records and maintains rental payment installments in pagamento_locacao over PostgreSQL with
 * Npgsql, reading them back joined with the participant table particip. Each method passes con to
 * DB_Funcoes.DesmontaConexao, rebuilds the static Conexao.CONEXAO through Conexao.montaDAO and
 * replaces the static Conn with a new connection that its finally block closes. After logging
 * through DB_Funcoes.gravaErro, writes return the exception text instead of "OK", and reads return
 * null or 0. Editing a payment copies its value to the movim rows that share its pl_lclvct, and
 * deleting one removes those rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_PagamentoLocacao:Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts every installment in the list inside one transaction, so either all rows are
        /// written or, on any failure, the rollback leaves none. An empty list commits nothing and
        /// returns "OK". pl_codigo is not among the inserted columns.
        /// </summary>
        public static string gravaPgto(List<CL_PagamentoLocacao> objListPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection is opened before the try, so a failure to connect or to begin the
            // transaction reaches the caller as an exception rather than being logged and returned
            // as text.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();
            try
            {
                foreach (var objPgto in objListPgto)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(
                    "INSERT INTO pagamento_locacao (pl_clicod, pl_emis, pl_vcto, pl_parc, pl_valor, pl_ccusto, pl_conta, pl_contrato, pl_hist, pl_lclvct, pl_local, pl_tipo, pl_nota, pl_vlnota, pl_ncusto, pl_vlrtot, pl_boleto) VALUES (@pl_clicod, @pl_emis, @pl_vcto, @pl_parc, @pl_valor, @pl_ccusto, @pl_conta, @pl_contrato, @pl_hist, @pl_lclvct, @pl_local, @pl_tipo, @pl_nota, @pl_vlnota, @pl_ncusto, @pl_vlrtot, @pl_boleto)", Conn, tran);

                    cmd.Parameters.AddWithValue("pl_clicod", objPgto.pl_clicod);
                    cmd.Parameters.AddWithValue("pl_emis", objPgto.pl_emis);
                    cmd.Parameters.AddWithValue("pl_vcto", objPgto.pl_vcto);
                    cmd.Parameters.AddWithValue("pl_parc", objPgto.pl_parc);
                    cmd.Parameters.AddWithValue("pl_valor", objPgto.pl_valor);
                    cmd.Parameters.AddWithValue("pl_ccusto", objPgto.pl_ccusto);
                    cmd.Parameters.AddWithValue("pl_conta", objPgto.pl_conta);
                    cmd.Parameters.AddWithValue("pl_contrato", objPgto.pl_contrato);
                    cmd.Parameters.AddWithValue("pl_hist", objPgto.pl_hist);
                    cmd.Parameters.AddWithValue("pl_lclvct", objPgto.pl_lclvct);
                    cmd.Parameters.AddWithValue("pl_local", objPgto.pl_local);
                    cmd.Parameters.AddWithValue("pl_tipo", objPgto.pl_tipo);
                    cmd.Parameters.AddWithValue("pl_nota", objPgto.pl_nota);
                    cmd.Parameters.AddWithValue("pl_vlnota", objPgto.pl_vlnota);
                    cmd.Parameters.AddWithValue("pl_ncusto", objPgto.pl_ncusto);
                    cmd.Parameters.AddWithValue("pl_vlrtot", objPgto.pl_vlrtot);
                    cmd.Parameters.AddWithValue("pl_boleto", objPgto.pl_boleto);
                    cmd.ExecuteScalar();
                }
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The rollback runs after logging and discards the rows inserted by earlier
                // iterations of the loop.
                tran.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        public static List<CL_PagamentoLocacao> listar(int clicod, int contrato, string dtavctoI, string dtavctoF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The always-true condition pl_codigo > 0 gives a WHERE clause that each optional
            // filter can extend with AND. The inner join drops payments whose pl_clicod has no
            // match in particip.
            string strSQL = "SELECT * FROM pagamento_locacao JOIN particip ON pl_clicod=p_cod WHERE pl_codigo > 0";

            if (clicod != 0)
                strSQL = strSQL + " AND pl_clicod=@clicod";

            if (contrato != 0)
                strSQL = strSQL + " AND pl_contrato=@contrato";

            // Giving either date also narrows the result to PAGAMENTO rows marked for a boleto
            // (pl_boleto 'S') that have neither pl_pgto nor pl_nrbol set. Without dates, these
            // conditions are not applied.
            if (dtavctoI != "" || dtavctoF != "")
            {
                if (dtavctoI != "")
                    strSQL = strSQL + " AND pl_vcto>=@dtavctoI";

                if (dtavctoF != "")
                    strSQL = strSQL + " AND pl_vcto<=@dtavctoF";

                strSQL = strSQL + " AND pl_tipo='PAGAMENTO' AND pl_boleto='S' AND pl_pgto IS NULL AND pl_nrbol IS NULL";

            }

            strSQL = strSQL + " ORDER BY pl_vcto";

            List<CL_PagamentoLocacao> listPgto = new List<CL_PagamentoLocacao>();

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);

            // All four parameters are bound, whichever filters were appended to the text.
            cmd.Parameters.AddWithValue("clicod", clicod);
            cmd.Parameters.AddWithValue("contrato", contrato);
            cmd.Parameters.AddWithValue("dtavctoI", dtavctoI);
            cmd.Parameters.AddWithValue("dtavctoF", dtavctoF);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        CL_PagamentoLocacao objPgto = new CL_PagamentoLocacao(dr);
                        listPgto.Add(objPgto);
                    }
                    dr.Close();
                    return listPgto;
                }
                else
                    return listPgto;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null on error, as opposed to the empty list returned when nothing matches.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Derives the next payment code as the highest pl_codigo plus one: with 41 as the highest
        /// it returns 42, and with an empty table it returns 1. Zero means that the read or the
        /// query failed, so callers must not use it as a code.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT pl_codigo FROM pagamento_locacao ORDER BY pl_codigo DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return Convert.ToInt32(dr["pl_codigo"]) + 1;
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Rewrites the payment found by pl_codigo and, in the same command, sets mv_valor to the
        /// new pl_valor on every movim row whose mv_lclvct equals pl_lclvct. The first statement
        /// changes neither pl_parc nor pl_lclvct; pl_lclvct only selects the movim rows.
        /// </summary>
        public static string alteraPgto(CL_PagamentoLocacao objPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(
                    "UPDATE pagamento_locacao SET pl_clicod=@pl_clicod, pl_emis=@pl_emis, pl_vcto=@pl_vcto, pl_valor=@pl_valor, pl_ccusto=@pl_ccusto, pl_conta=@pl_conta, pl_contrato=@pl_contrato, pl_hist=@pl_hist, pl_local=@pl_local, pl_tipo=@pl_tipo, pl_nota=@pl_nota, pl_vlnota=@pl_vlnota, pl_ncusto=@pl_ncusto, pl_vlrtot=@pl_vlrtot, pl_boleto=@pl_boleto WHERE pl_codigo=@pl_codigo; UPDATE movim SET mv_valor=@pl_valor WHERE mv_lclvct=@pl_lclvct;", Conn);

                cmd.Parameters.AddWithValue("pl_codigo", objPgto.pl_codigo);
                cmd.Parameters.AddWithValue("pl_clicod", objPgto.pl_clicod);
                cmd.Parameters.AddWithValue("pl_emis", objPgto.pl_emis);
                cmd.Parameters.AddWithValue("pl_vcto", objPgto.pl_vcto);
                cmd.Parameters.AddWithValue("pl_valor", objPgto.pl_valor);
                cmd.Parameters.AddWithValue("pl_ccusto", objPgto.pl_ccusto);
                cmd.Parameters.AddWithValue("pl_conta", objPgto.pl_conta);
                cmd.Parameters.AddWithValue("pl_contrato", objPgto.pl_contrato);
                cmd.Parameters.AddWithValue("pl_hist", objPgto.pl_hist);
                cmd.Parameters.AddWithValue("pl_lclvct", objPgto.pl_lclvct);
                cmd.Parameters.AddWithValue("pl_local", objPgto.pl_local);
                cmd.Parameters.AddWithValue("pl_tipo", objPgto.pl_tipo);
                cmd.Parameters.AddWithValue("pl_nota", objPgto.pl_nota);
                cmd.Parameters.AddWithValue("pl_vlnota", objPgto.pl_vlnota);
                cmd.Parameters.AddWithValue("pl_ncusto", objPgto.pl_ncusto);
                cmd.Parameters.AddWithValue("pl_vlrtot", objPgto.pl_vlrtot);
                cmd.Parameters.AddWithValue("pl_boleto", objPgto.pl_boleto);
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Loads one payment by its pl_codigo together with the joined particip columns. It returns
        /// null both when no row matches, including a payment whose participant is missing from
        /// particip, and when the query fails.
        /// </summary>
        public static CL_PagamentoLocacao buscaPgto(int lcto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pagamento_locacao JOIN particip ON pl_clicod=p_cod WHERE pl_codigo=@lcto", Conn);
            cmd.Parameters.AddWithValue("lcto", lcto);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return new CL_PagamentoLocacao(dr);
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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Removes the payment row by pl_codigo and every movim row linked through pl_lclvct, using
        /// one command with two statements; it returns "OK" even if neither statement matched
        /// anything.
        /// </summary>
        public static string excluiPgto(CL_PagamentoLocacao objPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM pagamento_locacao WHERE pl_codigo=@pl_codigo; DELETE FROM movim WHERE mv_lclvct=@pl_lclvct", Conn);

                cmd.Parameters.AddWithValue("pl_codigo", objPgto.pl_codigo);
                cmd.Parameters.AddWithValue("pl_lclvct", objPgto.pl_lclvct);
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
                    Conn.Close();
            }
        }
    }
}
