/*
 * Reads and changes supplier bill movements in the PostgreSQL table movduppag through Npgsql.
 * Every method follows the same path: it passes the connection text to DB_Funcoes.DesmontaConexao,
 * rebuilds Conexao.CONEXAO with montaDAO, stores a new connection in the static Conn shared by all
 * methods, runs parameterized SQL, and closes Conn in a finally block. The list methods build
 * CL_Movduppag objects from rows and return an empty list when nothing matches but null on a
 * caught error, which is logged through DB_Funcoes.gravaErro. The numeric methods return sentinel
 * values instead, and estornoPagamento returns "OK" or the error text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CLASSE;
using Npgsql;
namespace BANCO
{
    public class DB_Movduppag : Conexao
    {
        /// <summary>
        /// Static, so each call of any method here replaces the connection left by the previous
        /// call; each method opens and closes its own instance.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        public static List<CL_Movduppag> listar(CL_Duppag objDuppag, int clicod, long titulo, int parc, DateTime data, DateTime dataF, string tipo, int banco, int ccusto, int recibo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            
            // The base condition mr_lcto >= 0 lets each optional filter below start with AND.
            String nomeProc = "SELECT * FROM movduppag " +
                              "LEFT JOIN tipomovtitulo ON mr_tipo=t_codigo " +
                              "LEFT JOIN bancos ON bco_cod=mr_bco " +
                              "LEFT JOIN duppag ON mr_duplic=dup_cod AND mr_parc=dup_parc AND mr_codcli=dup_codfor " +
                              "WHERE mr_lcto >= 0";
            // objDuppag and the separate clicod, titulo and parc filters hit the same columns and
            // are combined with AND, so conflicting values return no rows.
            if (objDuppag != null)
            {
                nomeProc += " AND mr_duplic=@mr_duplic AND mr_parc=@mr_parc AND mr_codcli=@mr_codcli";
            }
            if (clicod > 0)
            {
                nomeProc += " AND mr_codcli=@clicod";
            }
            if (titulo > 0)
            {
                nomeProc += " AND mr_duplic=@titulo";
            }
            if (parc > 0)
            { 
                nomeProc += " AND mr_parc=@parc";
            }
            // A date filter is skipped when its short string is 01/01/0001, the text the default
            // DateTime value gives under a day/month or month/day culture.
            if (data.ToShortDateString() != "01/01/0001")
            {
                nomeProc += " AND mr_data>=@data";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                nomeProc += " AND mr_data<=@dataF";
            }
            // tipo picks at most one movement-type filter; any other value, including null, adds
            // none. ESTORNO drops rows whose first history line is exactly 'Valor do titulo' but
            // keeps rows where it is null.
            if (tipo == "ESTORNO")
            {
                nomeProc += " AND (mr_hist1<>'Valor do titulo' or mr_hist1 is null)";
            }
            else if (tipo == "PAGAMENTO")
            {
                nomeProc += " AND mr_tipo<>2";
            }
            else if (tipo == "PAGAMENTO-S-JUROS")
            {
                nomeProc += " AND mr_tipo<>2 AND mr_tipo<>11";
            }
            else if (tipo == "JUROS")
            {
                nomeProc += " AND mr_tipo=11";
            }
            if (banco != 0)
            {
                nomeProc += " AND mr_bco=@banco";
            }
            if (ccusto != 0)
            {
                // dup_ccusto comes from the LEFT JOIN, so this filter also drops movements with no
                // matching duppag row, whose dup_ccusto is null.
                nomeProc += " AND dup_ccusto=@ccusto";
            }
            if (recibo != 0)
            {
                nomeProc += " AND mr_recibo=@recibo";
            }
            NpgsqlCommand Comd = new NpgsqlCommand(nomeProc, Conn);

            if (objDuppag != null)
            {
                Comd.Parameters.AddWithValue("mr_duplic", objDuppag.dup_cod);
                Comd.Parameters.AddWithValue("mr_parc", objDuppag.dup_parc);
                Comd.Parameters.AddWithValue("mr_codcli", objDuppag.dup_codfor);
            }
            // Every filter parameter is added whether or not its clause was appended to the SQL
            // above.
            Comd.Parameters.AddWithValue("clicod", clicod);
            Comd.Parameters.AddWithValue("titulo", titulo);
            Comd.Parameters.AddWithValue("parc", parc);
            Comd.Parameters.AddWithValue("data", data);
            Comd.Parameters.AddWithValue("dataF", dataF);
            Comd.Parameters.AddWithValue("banco", banco);
            Comd.Parameters.AddWithValue("ccusto", ccusto);
            Comd.Parameters.AddWithValue("recibo", recibo);
            NpgsqlDataReader dr;
            List<CL_Movduppag> lstComp = new List<CL_Movduppag>();
            try
            {
                Conn.Open();
                dr = Comd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        // The reader constructor of CL_Movduppag reads the row; description and
                        // somatot come from the tipomovtitulo join, and a movement with no
                        // matching type gets empty strings because DBNull converts to an empty
                        // string.
                        lstComp.Add(new CL_Movduppag(dr)
                        {
                            mr_descricao = dr["t_descri"].ToString().Trim(),
                            mr_somatot = dr["t_somatot"].ToString().Trim()
                        });
                    }
                    dr.Close();
                    return lstComp;
                }
                else
                    return lstComp;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // null, unlike the empty list for no rows, tells the caller the query failed and
                // the error is already logged.
                return null;
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Balance of supplier clicod before dataI: debits minus credits of the earlier movements
        /// of types 2 and 7, those that the ledger and the balance report count. Returns -1.001,
        /// the value callers test for, when the query fails.
        /// </summary>
        public static double calculaSaldoInicial(int clicod, DateTime dataI, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT COALESCE(SUM(CASE WHEN mr_acumul='C' THEN -mr_valor ELSE mr_valor END), 0) " +
                                                  "FROM movduppag WHERE mr_codcli=@clicod AND mr_data<@dataI AND (mr_tipo = 2 OR mr_tipo = 7)", Conn);
            Cmd.Parameters.AddWithValue("clicod", clicod);
            Cmd.Parameters.AddWithValue("dataI", dataI);
            try
            {
                Conn.Open();
                return Math.Round(Convert.ToDouble(Cmd.ExecuteScalar()), 2);
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1.001;
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Total of debit movements ('D') in the date range for bills of cost center d_ccusto,
        /// leaving out mr_tipo 11. The dup_ccusto condition in WHERE drops movements without a
        /// matching duppag row despite the LEFT JOIN.
        /// </summary>
        public static double calculaPgtoCcusto(DateTime dataI, DateTime dataF, int d_ccusto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT sum(mr_valor) as total FROM movduppag "+
                                                    "LEFT JOIN duppag ON mr_duplic=dup_cod AND mr_parc=dup_parc AND mr_codcli=dup_codfor WHERE mr_data>= @dataI AND mr_data<=@dataF " +
                                                    "AND dup_ccusto = @ccusto AND mr_acumul='D' AND mr_tipo<>11", Conn);
            Cmd.Parameters.AddWithValue("ccusto", d_ccusto);
            Cmd.Parameters.AddWithValue("dataI", dataI);
            Cmd.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader Dr = Cmd.ExecuteReader();
                if (Dr.HasRows == true)
                {
                    if (Dr.Read())
                    {
                        // SUM without GROUP BY yields one row even when nothing matches, with a
                        // null total that becomes 0; -0.00001 is returned only when that row
                        // cannot be read or the query fails.
                        return ((Dr["total"] is DBNull) ? 0 : Convert.ToDouble(Dr["total"]));
                    }
                    else
                        return -0.00001;
                }
                else
                    return 0;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -0.00001;
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }  
        /// <summary>
        /// Ledger rows for a supplier code range and date range, limited to movement types 2 and 7,
        /// with the supplier name from particip. A zero code bound or default date drops that
        /// bound: p_clicodI 0 and p_clicodF 40 keep every supplier up to code 40.
        /// </summary>
        public static List<CL_Movduppag> razaoAuxiliar(DateTime dataI, DateTime dataF, int p_clicodI, int p_clicodF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String nomeProc = "SELECT * FROM movduppag " +
                              "LEFT JOIN tipomovtitulo ON mr_tipo=t_codigo " +
                              "LEFT JOIN bancos ON mr_bco=bco_cod "+
                              "LEFT JOIN duppag ON mr_duplic=dup_cod AND mr_parc=dup_parc AND mr_codcli=dup_codfor " +
                              "LEFT JOIN particip ON dup_codfor=p_cod  WHERE mr_lcto>=0";

            if (p_clicodI != 0)
            {
                nomeProc += " AND mr_codcli>=@clicodI";
            }
            if (p_clicodF != 0)
            {
                nomeProc += " AND mr_codcli<=@clicodF";
            }
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                nomeProc += " AND mr_data>=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                nomeProc += " AND mr_data<=@dataF";
            }
            
            nomeProc += " AND (mr_tipo = 2 or mr_tipo = 7)";
            // Rows come sorted by date, then bill, parcel, supplier, type and launch number, so
            // the order within one day is fixed.
            nomeProc += " ORDER BY mr_data, mr_duplic, mr_parc, mr_codcli, mr_tipo, mr_lcto";

            NpgsqlCommand Comd = new NpgsqlCommand(nomeProc, Conn);

            Comd.Parameters.AddWithValue("clicodI", p_clicodI);
            Comd.Parameters.AddWithValue("clicodF", p_clicodF);
            Comd.Parameters.AddWithValue("dataI", dataI);
            Comd.Parameters.AddWithValue("dataF", dataF);
            
            NpgsqlDataReader dr;
            List<CL_Movduppag> lstComp = new List<CL_Movduppag>();
            try
            {
                Conn.Open();
                dr = Comd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        lstComp.Add(new CL_Movduppag(dr)
                        {
                            mr_descricao = dr["t_descri"].ToString().Trim(),
                            mr_somatot = dr["t_somatot"].ToString().Trim(),
                            mr_cliente = dr["p_nome"].ToString().Trim()
                        });
                    }
                    dr.Close();
                    return lstComp;
                }
                else
                    return lstComp;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// One row per supplier code in clicodI..clicodF with the balance before dataI, period
        /// debits and credits and the resulting balance, counting types 2 and 7 only. Unlike
        /// razaoAuxiliar, both code bounds always apply, so clicodF 0 keeps only codes up to 0.
        /// </summary>
        public static List<CL_Movduppag> balanceteAuxiliar(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection is opened before the try, so a failure to open reaches the caller as
            // an exception instead of a logged null.
            Conn.Open();
            NpgsqlDataReader dr;
            List<CL_Movduppag> lstComp = new List<CL_Movduppag>();
            // Each CASE has no ELSE, so non-matching rows give null, which SUM skips; a supplier
            // with no match in a column gets a null sum, read as 0 below.
            NpgsqlCommand Comd = new NpgsqlCommand(
                "SELECT mr_codcli, p_nome, "+
                " SUM(CASE WHEN mr_acumul = 'D' AND mr_data <= @dataAnt AND (mr_tipo = 2 OR mr_tipo=7) THEN mr_valor END) as debitoant, "+
                " SUM(CASE WHEN mr_acumul = 'C' AND mr_data <= @dataAnt AND (mr_tipo = 2 OR mr_tipo=7) THEN mr_valor END) as creditoant, "+
                " SUM(CASE WHEN mr_acumul = 'D' AND mr_data >= @dataI AND mr_data <= @dataF AND (mr_tipo = 2 OR mr_tipo=7) THEN mr_valor END) as debitoper, "+
                " SUM(CASE WHEN mr_acumul = 'C' AND mr_data >= @dataI AND mr_data <= @dataF AND (mr_tipo = 2 OR mr_tipo=7) THEN mr_valor END) as creditoper "+
                " FROM movduppag LEFT JOIN particip ON mr_codcli=p_cod "+
                "WHERE mr_codcli >= @clicodI AND mr_codcli <= @clicodF "+
                " GROUP BY mr_codcli, p_nome ORDER BY mr_codcli", Conn);

            // dataAnt is the day before dataI, so the opening sums take movements dated up to
            // dataI minus one day and the period sums start at dataI.
            Comd.Parameters.AddWithValue("dataAnt", dataI.AddDays(-1));
            Comd.Parameters.AddWithValue("dataI", dataI);
            Comd.Parameters.AddWithValue("dataF", dataF);
            Comd.Parameters.AddWithValue("clicodI", clicodI);
            Comd.Parameters.AddWithValue("clicodF", clicodF);
            try
            {
                dr = Comd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        CL_Movduppag objMovduppag = new CL_Movduppag();
                        objMovduppag.mr_codcli = ((dr["mr_codcli"] is DBNull) ? 0 : Convert.ToInt32(dr["mr_codcli"]));
                        objMovduppag.mr_cliente = dr["p_nome"].ToString().Trim();
                        double d_cred = ((dr["creditoant"] is DBNull) ? 0 : Convert.ToDouble(dr["creditoant"]));
                        double d_deb = ((dr["debitoant"] is DBNull) ? 0 : Convert.ToDouble(dr["debitoant"]));
                        // Worked example: debitoant 300 and creditoant 120 give saldoant 180; with
                        // debitoper 50 and creditoper 100, saldoatual is 180 + 50 - 100 = 130.
                        objMovduppag.mr_saldoant = Math.Round((d_deb - d_cred), 2);
                        objMovduppag.mr_credper = ((dr["creditoper"] is DBNull) ? 0 : Convert.ToDouble(dr["creditoper"]));
                        objMovduppag.mr_debper = ((dr["debitoper"] is DBNull) ? 0 : Convert.ToDouble(dr["debitoper"]));
                        objMovduppag.mr_saldoatual = Math.Round((objMovduppag.mr_saldoant + objMovduppag.mr_debper - objMovduppag.mr_credper),2);
                        // A supplier whose four values are all zero is listed only when zerada is
                        // "S"; any other row is always listed.
                        if (objMovduppag.mr_saldoant == 0 && objMovduppag.mr_credper == 0 && objMovduppag.mr_debper == 0 && objMovduppag.mr_saldoatual == 0)
                        {
                            if (zerada == "S")
                                lstComp.Add(objMovduppag);
                        }
                        else
                            lstComp.Add(objMovduppag);
                    }
                    dr.Close();
                    return lstComp;
                }
                else
                    return lstComp;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Reverses one payment movement inside a single transaction: it lowers the bill's paid
        /// amount and may clear its payment date, deletes the movduppag row by mr_lcto, then
        /// deletes matching movim rows; either all three changes commit or none do.
        /// </summary>
        public static string estornoPagamento(CL_Movduppag objMovduppag, CL_Duppag objDuppag, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Opening and BeginTransaction run before the try, so failures there propagate to the
            // caller without logging or rollback.
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                String nomeProc = "UPDATE duppag SET dup_vlpgto=dup_vlpgto - @dup_vlpgto";
                // The payment date is cleared when the reversed movement equals the full bill
                // value, or when the paid amount drops to zero. For example, on a bill of 500,
                // reversing 500 clears dup_pgto, while reversing 200 of a larger paid amount only
                // lowers dup_vlpgto by 200 and keeps the date.
                if (objMovduppag.mr_valor == objDuppag.dup_valor)
                {
                    nomeProc += ", dup_pgto=null";
                }
                else
                {
                    // PostgreSQL evaluates SET expressions against the row before the update, so
                    // this CASE subtracts from the old dup_vlpgto: a paid amount of 300 reversed
                    // by 300 gives 0 and the date is cleared.
                    nomeProc += ", dup_pgto=CASE WHEN dup_vlpgto - @dup_vlpgto <= 0 THEN null ELSE dup_pgto END";
                }
                nomeProc += " WHERE dup_id=@dup_id";
                NpgsqlCommand Comd = new NpgsqlCommand(nomeProc, Conn, trans);

                Comd.Parameters.AddWithValue("dup_vlpgto", objMovduppag.mr_valor);
                Comd.Parameters.AddWithValue("dup_id", objDuppag.dup_id);
                Comd.ExecuteScalar();

                nomeProc = "DELETE FROM movduppag WHERE mr_lcto=@mr_lcto";
                NpgsqlCommand Comd2 = new NpgsqlCommand(nomeProc, Conn, trans);
                Comd2.Parameters.AddWithValue("mr_lcto", objMovduppag.mr_lcto);
                Comd2.ExecuteScalar();

                // movim rows are matched by bill id, movement value and date, and only those with
                // mv_caddup null; every row that matches is deleted, not just one.
                nomeProc = "DELETE FROM movim WHERE mv_duppagid=@dup_id AND mv_valor=@mr_valor AND mv_data=@mr_data AND mv_caddup IS NULL";
                NpgsqlCommand Comd3 = new NpgsqlCommand(nomeProc, Conn, trans);
                Comd3.Parameters.AddWithValue("dup_id", objDuppag.dup_id);
                Comd3.Parameters.AddWithValue("mr_valor", objMovduppag.mr_valor);
                Comd3.Parameters.AddWithValue("mr_data", objMovduppag.mr_data);
                Comd3.ExecuteScalar();

                trans.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Rollback undoes whichever of the three statements had already run, leaving the
                // bill, movement and movim rows as before.
                trans.Rollback();
                // The full exception text goes back to the caller in place of "OK".
                return erro.ToString();
            }
            finally
            {
                // fecha a conexão
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }  
    }
}
