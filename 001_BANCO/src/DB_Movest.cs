/*
 * Reads, totals and writes rows of the PostgreSQL movest table, where type 1 rows add quantity and
 * type 2 rows remove it, together with joined est, grupo, movnf, particip and composic data,
 * through Npgsql. It returns CL_Movest or REL_MapaDemo lists, plain totals or status strings.
 * Every method takes a connection descriptor con, rebuilds the inherited CONEXAO string from it,
 * stores a new connection in the static Conn and closes it in a finally block, so no connection is
 * left open after a call. Queries start from a base statement, get one appended clause per active
 * filter, and have every parameter bound whether or not its clause was added. Write methods run
 * all item statements, plus an optional caller-supplied statement, in one transaction and return
 * "OK" or the error text.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Data access class. The inherited Conexao members CONEXAO and montaDAO supply the connection
    /// string. Every member except BuscaMovLivros is static, so callers use the class without
    /// creating an instance.
    /// </summary>
    public class DB_Movest : Conexao
    {
        /// <summary>
        /// Connection shared by every method of the class. Each call overwrites it with a new
        /// NpgsqlConnection before use and closes it in its own finally block, so between calls it
        /// holds whatever connection the last call left.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Tells whether the product in objEst has moved recently. It reads the newest mov_data for
        /// its est_cod and returns true when that date plus five years is still after now, or when
        /// the product has no movement at all. It returns false when the newest movement is more
        /// than five years old, or when anything fails.
        /// </summary>
        public static Boolean ultMov(CL_Est objEst, string con)
        {
            // The connection string is rebuilt on every call: DesmontaConexao receives con first,
            // then montaDAO builds the final string from the inherited CONEXAO field, and the
            // result replaces the static Conn. Every other method repeats these three steps in the
            // same order.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // Sorting by mov_data descending puts the newest movement first, so one Read is
                // enough and later rows are never read. A null est_cod is sent as an empty string
                // instead of a null parameter.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT mov_data FROM movest WHERE est_cod=@est_cod ORDER BY mov_data DESC", Conn);
                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod ?? "");

                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                DateTime data;
                // A product with no movement rows reaches the final return true, so it is treated
                // the same as a product that moved recently.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A null mov_data makes Convert.ToDateTime throw on DBNull. The catch then
                        // handles it and the method returns false.
                        data = Convert.ToDateTime(dr["mov_data"]);

                        // Example: a newest movement four years old, plus five years, lies one
                        // year after now, so the result is true. One six years old lies a year
                        // before now, so the result is false. The comparison includes the time of
                        // day of both values.
                        if (data.AddYears(5) > DateTime.Now)
                            return true;
                        else
                            return false;
                    }
                    // Reached only if the reader reports rows but the first Read fails. It returns
                    // true, as for a product without movement.
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged through DB_Funcoes.gravaErro and returned as false, the same
                // result as an old last movement.
                DB_Funcoes.gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try, so the
                // connection is closed whichever branch returned.
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns the net quantity of one product, matched on est_cod, est_ngrupo and est_nsgrup,
        /// as the sum of its type 1 quantities minus the sum of its type 2 quantities. Only rows
        /// with mov_mvesto = 'S' count, and date and cost-centre bounds are optional. It returns
        /// -999.99 when the query fails or its row cannot be read, so callers must check for that
        /// value before using the result as a balance.
        /// </summary>
        public static Double buscaSaldoData(DateTime datainic, DateTime datafim, CL_Est objEst, int ccusto, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                // Each SUM uses a CASE without ELSE, so rows of the other type contribute null,
                // which SUM ignores; if no row of a type matches, that sum is null. The LEFT JOINs
                // to movnf, est and grupo add no conditions here. An aggregate without GROUP BY
                // returns exactly one row even when nothing matches.
                string sql = "SELECT SUM(CASE WHEN mov_tipo = 1 THEN mov_qtdade END) as entrada, SUM(CASE WHEN mov_tipo = 2 THEN mov_qtdade END) as saida FROM movest m LEFT JOIN movnf ON mov_nfisc = nf_nota AND mov_fornec = nf_clicod AND nf_serie = mov_serie LEFT JOIN est e ON m.est_cod=e.est_cod AND m.est_ngrupo=e.est_ngrupo AND m.est_nsgrup=e.est_nsgrup LEFT JOIN grupo ON m.mov_ntoper=gru_cod WHERE m.est_cod=@est_cod AND m.est_ngrupo=@est_ngrupo AND m.est_nsgrup=@est_nsgrup AND mov_mvesto='S'";

                // A default DateTime, whose short date reads 01/01/0001, leaves the matching bound
                // off. When a bound is set it is inclusive.
                if (datainic.ToShortDateString() != "01/01/0001") { sql += " AND mov_data>=@dataI"; }
                if (datafim.ToShortDateString() != "01/01/0001") { sql += " AND mov_data<=@dataF"; }
                // A non-zero ccusto excludes the movements booked to that cost centre, while rows
                // with a null mov_ccusto still count. A ccusto of zero applies no cost-centre
                // filter.
                if (ccusto != 0) { sql += " AND (mov_ccusto is null OR mov_ccusto<>@Ccusto)"; }

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                // All six parameters are bound on every call. The SQL refers only to those whose
                // clause was appended above.
                Comm.Parameters.AddWithValue("dataI", datainic);
                Comm.Parameters.AddWithValue("dataF", datafim);
                Comm.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                Comm.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                Comm.Parameters.AddWithValue("Ccusto", ccusto);
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                // Because the aggregate always yields one row, the 0 at the end of this block is
                // returned only if the reader reports no rows at all.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A null sum becomes 0 before the subtraction. Example: entries totalling
                        // 50 and exits totalling 20 give 30. A product with only exits of 8 gives
                        // -8, so a negative result is a real balance; only -999.99 signals a
                        // failure.
                        double entradas = dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                        double saidas = dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                        return (entradas - saidas);
                    }
                    // Reached only if a row is reported but cannot be read. It returns the same
                    // failure marker as the catch.
                    return -999.99;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return -999.99;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Sums the quantities of type 2 movements for one product and one mov_bico. Rows whose
        /// cost centre is 998 are skipped, rows with a null cost centre are kept, and only
        /// mov_mvesto = 'S' rows count. Tank and date bounds are optional. No matching quantity
        /// gives 0, and a failure gives 0.0001, which differs from the 0 of no sales.
        /// </summary>
        public static Double buscaVendaBicoDia(string est_cod, int b_cod, int tanque, DateTime dataI, DateTime dataF, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sql = ""; 
                sql = "SELECT sum(mov_qtdade) as total FROM movest WHERE mov_tipo=2 AND (mov_ccusto IS NULL OR mov_ccusto<>998) AND est_cod=@est_cod AND mov_bico=@b_cod AND mov_mvesto='S'";

                // A tanque of 0 or below leaves the tank open, so the total covers every tank of
                // that bico. The date bounds follow the same default-date rule as the other
                // methods.
                if (tanque > 0) { sql += " AND mov_tanque=@tanque"; }
                if (dataI.ToShortDateString() != "01/01/0001") { sql += " AND mov_data>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { sql += " AND mov_data<=@dataF"; }

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                Comm.Parameters.AddWithValue("est_cod", est_cod);
                Comm.Parameters.AddWithValue("b_cod", b_cod);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);
                Comm.Parameters.AddWithValue("tanque", tanque);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // SUM over no matching rows yields null, which becomes 0 here. Example:
                        // two matching exits of 30.5 and 19.5 give 50.
                        return dr["total"] is System.DBNull ? 0 : Convert.ToDouble(dr["total"]);
                    }
                    // Same marker as the catch below: a reported row that cannot be read counts as
                    // a failure, not as zero sales.
                    return 0.0001;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0.0001;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds the list of products in groups 9 and 12 to 19 that still hold a positive balance.
        /// It walks every movement in product order and keeps one running CL_Movest per product.
        /// The balance starts from est_inicio, adds type 1 quantities and, after the first row,
        /// subtracts type 2 quantities only when their mov_dtdi is set and not later than dataF.
        /// Each object ends up carrying the fields of its product's last movement row. Returns null
        /// on failure.
        /// </summary>
        public static List<CL_Movest> buscaEstoqueArmas(DateTime dataF, int grupoI, int grupoF, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                // Starting from est with LEFT JOINs keeps products that have no movement. Such a
                // product gives one row with null movement columns, which the conversions below
                // turn into type 0 and quantity 0. Ordering by est_cod and then mov_dtdi keeps
                // each product's rows together, and the control break below depends on that.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT mov_data, mov_dtdi, mov_tipo, mov_qtdade, est_inicio, e.est_cod, e.est_nome, e.est_nome2, e.est_ngrupo, e.est_nsgrup, nf_guia FROM est e LEFT JOIN movest m ON m.est_cod = e.est_cod AND m.est_ngrupo = e.est_ngrupo AND m.est_nsgrup = e.est_nsgrup LEFT JOIN movnf ON mov_nfid = nf_id WHERE (e.est_ngrupo = 9) OR (e.est_ngrupo >= 12 and e.est_ngrupo <= 19) ORDER BY e.est_cod, mov_dtdi", Conn);
                
                Comm.Parameters.AddWithValue("grupoI", grupoI);
                Comm.Parameters.AddWithValue("grupoF", grupoF);
                Comm.Parameters.AddWithValue("dataF", dataF.ToShortDateString());

                List<CL_Movest> objList = new List<CL_Movest>();
                CL_Movest objMov = null;
                Conn.Open();
                
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);
                // Code of the product being accumulated. It stays empty until the first row, which
                // is how the loop tells the first row apart from a change of product.
                String codant = "";
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Null dates become the DateTime default, whose short date 01/01/0001 is
                        // the marker the type 2 checks below test against.
                        DateTime data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                        DateTime dtdi = dr["mov_dtdi"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_dtdi"]);
                        int tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                        double qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
                        double inicio = dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
                        String cod = dr["est_cod"].ToString().Trim();
                        String nome = dr["est_nome"].ToString().Trim();
                        String nome2 = dr["est_nome2"].ToString().Trim();
                        int ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
                        int nsgrupo = Convert.ToInt32(dr["est_nsgrup"]);
                        String mov_xped = dr["nf_guia"].ToString().Trim();

                        // Product change: the finished previous product is kept only if its
                        // balance is positive, and a new running object is seeded from this row
                        // with est_inicio as its starting balance. Example: est_inicio 2, one
                        // entry of 3 and one exit of 1 with mov_dtdi before dataF end at 4, so the
                        // product is kept. A further exit of 4 would end it at 0 and drop it.
                        if (codant != "" && cod != codant)
                        {
                            if (objMov.mov_saldo > 0) { objList.Add(objMov); }
                            objMov = new CL_Movest();
                            objMov.est_cod = cod;
                            objMov.mov_data = data;
                            // mov_dtdi is kept as a short-date string. The tests below therefore
                            // compare text against 01/01/0001 and parse it back with
                            // Convert.ToDateTime before comparing with dataF.
                            objMov.mov_dtdi = dtdi.ToShortDateString();
                            objMov.mov_tipo = tipo;
                            objMov.mov_qtdade = qtdade;
                            objMov.mov_saldo = inicio;
                            objMov.est_nome = nome;
                            objMov.est_nome2 = nome2;
                            objMov.est_ngrupo = ngrupo;
                            objMov.est_nsgrup = nsgrupo;                            
                            objMov.mov_xped = mov_xped;

                            codant = cod;
                            // Type 1 always adds. Type 2 subtracts only when mov_dtdi is set and
                            // falls on or before dataF, so exits dated after dataF or without a
                            // date leave the balance unchanged. Any other type changes nothing.
                            if (objMov.mov_tipo == 1) { objMov.mov_saldo = objMov.mov_saldo + objMov.mov_qtdade; }
                            else
                               if (objMov.mov_tipo == 2 && objMov.mov_dtdi != "01/01/0001" && Convert.ToDateTime(objMov.mov_dtdi) <= dataF) { objMov.mov_saldo = objMov.mov_saldo - objMov.mov_qtdade; }
 
                        }
                        else if (codant != "" && cod == codant)
                        {
                            // Same product as the previous row: only the movement fields are
                            // overwritten. est_cod, the names, the group codes and the running
                            // mov_saldo carry over, and then the same add-or-subtract rule
                            // applies.
                            objMov.mov_data = data;
                            objMov.mov_dtdi = dtdi.ToShortDateString();
                            objMov.mov_tipo = tipo;
                            objMov.mov_qtdade = qtdade;
                            objMov.mov_xped = mov_xped;

                            codant = cod;
                            if (objMov.mov_tipo == 1) { objMov.mov_saldo = objMov.mov_saldo + objMov.mov_qtdade; }
                            else
                                if (objMov.mov_tipo == 2 && objMov.mov_dtdi != "01/01/0001" && Convert.ToDateTime(objMov.mov_dtdi) <= dataF) { objMov.mov_saldo = objMov.mov_saldo - objMov.mov_qtdade; }
                        }
                        else
                        {
                            // First row of the result set: the running object is created here. For
                            // this row type 1 adds the quantity and any other non-zero type
                            // subtracts it.
                            objMov = new CL_Movest();
                            objMov.est_cod = cod;
                            objMov.mov_data = data;
                            objMov.mov_dtdi = dtdi.ToShortDateString();
                            objMov.mov_tipo = tipo;
                            objMov.mov_qtdade = qtdade;
                            objMov.mov_saldo = inicio;
                            objMov.est_nome = nome;
                            objMov.est_nome2 = nome2;
                            objMov.est_ngrupo = ngrupo;
                            objMov.est_nsgrup = nsgrupo;
                            objMov.mov_xped = mov_xped;
                            
                            codant = cod;
                            if (objMov.mov_tipo != 0) { objMov.mov_saldo = (objMov.mov_tipo == 1 ? objMov.mov_saldo + objMov.mov_qtdade : objMov.mov_saldo - objMov.mov_qtdade); }
                        }
                    }
                    // The loop adds a product only when the next one begins, so the last product
                    // is added here under the same positive-balance rule. The null test covers the
                    // case where no row was read.
                    if (objMov != null && objMov.mov_saldo > 0) { objList.Add(objMov); }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Failures are logged and returned as null, so callers must check for null as well
                // as for an empty list.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Lists type 1 movements with mov_lcto of 0 or more, filtered by the optional supplier,
        /// date range, operation kind, group and subgroup bounds and product code, and ordered by
        /// mov_data. Each row is mapped by the CL_Movest reader constructor. The particip and grupo
        /// joins supply the columns the filters use. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscarListaCompraFornec(int p_cod, DateTime datai, DateTime dataf, string tpmov, int grupoi, int grupof, int subgrupoi, int subgrupof, String estcod, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                string sql = "";
                // grupo is joined on mov_ntoper with its dots removed, so a value written 1.102
                // matches a gru_cod of 1102. Rows without a matching grupo keep null grupo columns
                // and fail the gru_tplct tests when tpmov is V or D.
                sql = "SELECT * FROM movest LEFT JOIN particip ON mov_fornec=p_cod LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod WHERE mov_lcto >= 0 and mov_tipo=1 ";

                // A p_cod of zero, a default date, an empty estcod and zero group bounds each
                // leave the matching filter off.
                if (p_cod != 0) { sql += " AND mov_fornec=@p_cod "; }
                if (datai.ToShortDateString() != "01/01/0001") { sql += " AND mov_data>=@datai "; }
                if (dataf.ToShortDateString() != "01/01/0001") { sql += " AND mov_data<=@dataf "; }
                // tpmov V keeps operations whose gru_tplct is S, T or P. D keeps only D. Any other
                // value applies no operation filter.
                if (tpmov == "V") { sql += " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P') "; }
                else if (tpmov == "D") { sql += " AND gru_tplct='D' "; }
                // A non-zero grupoi also applies subgrupoi as a separate lower bound on
                // est_nsgrup; it is not a combined group-then-subgroup bound. Example: grupoi 3
                // with subgrupoi 2 keeps group 4 subgroup 5 but drops group 4 subgroup 1. The
                // upper bound on the next line works the same way.
                if (grupoi != 0) { sql += " AND est_ngrupo>=@grupoi AND est_nsgrup>=@subgrupoi "; }
                if (grupof != 0) { sql += " AND est_ngrupo<=@grupof AND est_nsgrup<=@subgrupof "; }
                if (estcod != "") { sql += " AND est_cod=@estcod "; }
                sql += " ORDER BY mov_data ";

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);

                Comm.Parameters.AddWithValue("p_cod", p_cod);
                Comm.Parameters.AddWithValue("datai", datai);
                Comm.Parameters.AddWithValue("dataf", dataf);
                Comm.Parameters.AddWithValue("grupoi", grupoi);
                Comm.Parameters.AddWithValue("grupof", grupof);
                Comm.Parameters.AddWithValue("subgrupoi", subgrupoi);
                Comm.Parameters.AddWithValue("subgrupof", subgrupof);
                Comm.Parameters.AddWithValue("estcod", estcod);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objList.Add(new CL_Movest(dr));
                    }
                }
                // The reader is closed here even when it returned no rows; the list is then empty.
                dr.Close();
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Totals the sold quantity per product over the optional date range, counting type 2 rows
        /// whose grupo has gru_tplct S, T or P. Group, subgroup, supplier and series filters are
        /// optional. It returns one CL_Movest per product with the total and the product's stock
        /// and price columns. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscarListarEstoqueMinimo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, int nrdias, int fornec, string serie, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                int difference_in_days = (dataF - dataI).Days;

                // grupo is matched on mov_ntoper without dots. est is joined on code, group and
                // subgroup, so the product columns come from the exact est row of each movement.
                string sql = "SELECT est_qtde, e.est_cod as est_cod, e.est_nome as est_nome, SUM(mov_qtdade) as total, est_pcven, est_vulten FROM movest m LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod LEFT JOIN est e ON m.est_cod=e.est_cod AND m.est_ngrupo=e.est_ngrupo AND m.est_nsgrup=e.est_nsgrup WHERE mov_lcto >= 0 AND m.mov_tipo=2 AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P')";

                if (dataI.ToShortDateString() != "01/01/0001") { sql += " AND mov_data>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { sql += " AND mov_data<=@dataF"; }
                // As in the purchase list, a non-zero group bound also applies its subgroup bound
                // to est_nsgrup on its own.
                if (grupoI != 0) { sql += " AND e.est_ngrupo>=@grupoI AND e.est_nsgrup>=@subgrupI"; }
                if (grupoF != 0) { sql += " AND e.est_ngrupo<=@grupoF AND e.est_nsgrup<=@subgrupF"; }
                // A non-zero fornec matches the product when the code appears in any of est_fornec
                // or est_for1 to est_for4. The same parameter is referenced five times.
                if (fornec != 0) { sql += " AND (est_fornec=@fornec OR est_for1=@fornec OR est_for2=@fornec OR est_for3=@fornec OR est_for4=@fornec)"; }
                if (serie != "") { sql += " AND mov_serie=@serie"; }

                // Grouping by the product columns gives one row per product, where total is the
                // summed quantity of its matching sales.
                sql += " GROUP BY est_qtde, e.est_cod, e.est_nome, est_pcven, est_vulten";


                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);

                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);
                Comm.Parameters.AddWithValue("grupoI", grupoI);
                Comm.Parameters.AddWithValue("grupoF", grupoF);
                Comm.Parameters.AddWithValue("subgrupI", subgrupoI);
                Comm.Parameters.AddWithValue("subgrupF", subgrupoF);
                Comm.Parameters.AddWithValue("fornec", fornec);
                Comm.Parameters.AddWithValue("serie", serie);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column names differ from property names: total goes to mov_qtdade,
                        // est_qtde to mov_atual, est_pcven to mov_valor1 and est_vulten to
                        // mov_valor. Null columns become 0.
                        objList.Add(new CL_Movest
                        {
                            est_cod = dr["est_cod"].ToString().Trim(),
                            est_nome = dr["est_nome"].ToString().Trim(),
                            mov_qtdade = dr["total"] is System.DBNull ? 0 : Convert.ToDouble(dr["total"]),
                            mov_atual = dr["est_qtde"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_qtde"]),
                            mov_valor1 = dr["est_pcven"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_pcven"]),
                            mov_valor = dr["est_vulten"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_vulten"])
                        });
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Recomputes a product's quantities from its movements and open orders and writes them
        /// back to est. est_qtde becomes est_inicio plus the net of movements, est_campo becomes
        /// the pending order quantity, est_pratel becomes est_qtde minus that pending quantity, and
        /// est_invent is set to S. The same values are written into objEst, so the caller's object
        /// matches the update. Returns OK on success, and ERRO when the product is not found or any
        /// step fails.
        /// </summary>
        public static String calculaQtdEst(CL_Est objEst, DateTime datain, DateTime datafn, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // pedidos sums ordered minus received quantities over orders with ped_nota = 0 and
                // ped_mvesto other than N. movest adds type 1 and subtracts type 2 quantities of
                // movements whose mov_mvesto is not N, and COALESCE gives 0 when none match. Rows
                // whose mvesto column is null also drop out, because comparing null with <> yields
                // null.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT est_cod, est_inicio as inicio, (SELECT SUM(ped_qtdade - ped_qtrec) FROM pedidos WHERE pedidos.est_cod = est.est_cod AND ped_nota = 0 AND ped_mvesto <> 'N') as pedidos, (SELECT COALESCE(SUM(CASE WHEN mov_tipo = 1 THEN mov_qtdade WHEN mov_tipo = 2 THEN - mov_qtdade ELSE 0 END), 0) FROM movest WHERE movest.est_cod = est.est_cod AND mov_mvesto<> 'N') as movest FROM est where est_cod = @est_cod", Conn);
                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);

                // The inner try catches failures of the read and the update and returns ERRO
                // without logging. Only failures while building the connection reach the outer
                // catch, which logs them.
                try
                {
                    Conn.Open();
                    NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            double inicio = dr["inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["inicio"]);
                            double pedidos = dr["pedidos"] is System.DBNull ? 0 : Convert.ToDouble(dr["pedidos"]);
                            double movest = dr["movest"] is System.DBNull ? 0 : Convert.ToDouble(dr["movest"]);
                            // The reader must be closed before the UPDATE, because Npgsql cannot
                            // run a second command on a connection while a reader is still open on
                            // it.
                            dr.Close();
                            objEst.est_campo = pedidos;
                            // Example: est_inicio 10 with entries of 8 and exits of 3 gives
                            // est_qtde 15. With an order of 10 of which 4 were received, pending
                            // is 6 and est_pratel is 9.
                            objEst.est_qtde = inicio + movest;
                            objEst.est_pratel = objEst.est_qtde - pedidos;
                            // The UPDATE targets every est row with that est_cod, without group or
                            // subgroup, the same rows the SELECT above matched.
                            Comm = new NpgsqlCommand("UPDATE est SET est_campo=@est_campo, est_qtde=@est_qtde, est_pratel=@est_pratel, est_invent='S' WHERE est_cod=@est_cod", Conn);
                            Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                            Comm.Parameters.AddWithValue("est_campo", objEst.est_campo);
                            Comm.Parameters.AddWithValue("est_qtde", objEst.est_qtde);
                            Comm.Parameters.AddWithValue("est_pratel", objEst.est_pratel);
                            Comm.ExecuteNonQuery();

                            return "OK";
                        }
                    }
                    // Reached when no est row has the given code.
                    return "ERRO";
                }
                catch (Exception)
                {
                    return "ERRO";
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open) { Conn.Close(); }
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return "ERRO";
            }
        }

        /// <summary>
        /// Returns movements for the date range grouped per document, party and rate. Series INVEN
        /// and PED and rows without mov_nfid are excluded. Within each group mov_contab, mov_base,
        /// mov_imp, mov_isen, mov_outra, mov_vlissq, mov_subtri and mov_icmsub are summed. Unlike
        /// the other methods this is an instance method, and a failure returns null without
        /// logging.
        /// </summary>
        public List<CL_Movest> BuscaMovLivros(DateTime datai, DateTime dataf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            List<CL_Movest> objList = new List<CL_Movest>();
            CL_Movest objMov = null;

            // Grouping by type, date, document number, series, party, operation, state, mov_alicm,
            // mov_alissq, model and party document gives one row per distinct rate combination
            // inside a document. A document with items at two mov_alicm rates therefore yields two
            // rows. The participant join supplies p_est and p_cgc.
            NpgsqlCommand Comm = new NpgsqlCommand(
                    "select mov_tipo,mov_data,mov_nfisc,mov_serie,mov_fornec,mov_ntoper,sum(mov_contab) as contab,sum(mov_base) as base, " +
                    "p_est,mov_alicm,sum(mov_imp) as icms,sum(mov_isen) as isen,sum(mov_outra) as outra,mov_alissq,sum(mov_vlissq) as issqn, " +
                    "sum(mov_subtri) as subtri, sum(mov_icmsub) as icmtri,mov_moddoc,p_cgc " +
                    "from movest " +
                    "left join particip on p_cod = mov_fornec " +
                    "where mov_Data >=@datai and mov_data <= @dataf and mov_serie<>'INVEN' and mov_serie<>'PED' and mov_nfid is not null " +
                    "group by mov_tipo,mov_data,mov_nfisc,mov_serie,mov_fornec,mov_ntoper,p_est,mov_alicm,mov_alissq,mov_moddoc,p_cgc " +
                    "order by mov_Data, mov_nfisc", Conn);
            Comm.Parameters.AddWithValue("datai", datai);
            Comm.Parameters.AddWithValue("dataf", dataf);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The aliased sums map to properties: icms to mov_imp, icmtri to
                        // mov_icmsub, issqn to mov_vlissq and subtri to mov_subtri. p_est becomes
                        // mov_estado and p_cgc becomes mov_cgc. Null sums become 0, and a null
                        // mov_data becomes the default date.
                        objMov = new CL_Movest();
                        objMov.mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                        objMov.mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                        objMov.mov_nfisc = dr["mov_nfisc"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_nfisc"]);
                        objMov.mov_serie = dr["mov_serie"].ToString().Trim();
                        objMov.mov_fornec = dr["mov_fornec"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_fornec"]);
                        objMov.mov_ntoper = dr["mov_ntoper"].ToString().Trim();
                        objMov.mov_estado = dr["p_est"].ToString().Trim();
                        objMov.mov_alissq = dr["mov_alissq"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_alissq"]);
                        objMov.mov_contab = dr["contab"] is System.DBNull ? 0 : Convert.ToDouble(dr["contab"]);
                        objMov.mov_base = dr["base"] is System.DBNull ? 0 : Convert.ToDouble(dr["base"]);
                        objMov.mov_imp = dr["icms"] is System.DBNull ? 0 : Convert.ToDouble(dr["icms"]);
                        objMov.mov_isen = dr["isen"] is System.DBNull ? 0 : Convert.ToDouble(dr["isen"]);
                        objMov.mov_outra = dr["outra"] is System.DBNull ? 0 : Convert.ToDouble(dr["outra"]);
                        objMov.mov_vlissq = dr["issqn"] is System.DBNull ? 0 : Convert.ToDouble(dr["issqn"]);
                        objMov.mov_subtri = dr["subtri"] is System.DBNull ? 0 : Convert.ToDouble(dr["subtri"]);
                        objMov.mov_icmsub = dr["icmtri"] is System.DBNull ? 0 : Convert.ToDouble(dr["icmtri"]);
                        objMov.mov_moddoc = dr["mov_moddoc"].ToString().Trim();
                        objMov.mov_cgc = dr["p_cgc"].ToString().Trim();
                        objList.Add(objMov);
                    }
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Sums mov_valor1 over the type 2 movements of one product between dataI and dataF
        /// inclusive whose operation has gru_tplct S, T or P. Both dates are always applied; there
        /// is no default-date shortcut. Returns 0 for no matching sales and also 0, after logging,
        /// on failure.
        /// </summary>
        public static Double totalVendaDia(CL_Est objEst, DateTime dataI, DateTime dataF, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                // Rows with no grupo match have a null gru_tplct and are excluded by the OR
                // conditions. mov_ntoper is compared without its dots.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT sum(mov_valor1) as total FROM movest LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod WHERE (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P') AND est_cod=@est_cod AND mov_data>=@dataI AND mov_data<=@dataF AND mov_tipo=2", Conn);

                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Example: two matching sales of 100.50 and 49.50 give 150. No match
                        // leaves SUM null, which is returned as 0.
                        return dr["total"] is System.DBNull ? 0 : Convert.ToDouble(dr["total"]);
                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns, for tanks 1 to 6 of one product, the net of type 1 minus type 2 movements with
        /// mov_mvesto = 'S' dated on or before data. There is one CL_Movest per tank, in tank
        /// order. All six queries run on one connection opened before the loop. A failure returns
        /// null, not a partial list.
        /// </summary>
        public static List<CL_Movest> movimentoTanque(CL_Est objEst, DateTime data, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                List<CL_Movest> objList = new List<CL_Movest>();

                Conn.Open();

                // The balance is cumulative up to data, not a range: there is no lower date bound,
                // so every earlier movement of the tank counts.
                string sql = "SELECT SUM(CASE WHEN mov_tipo = 1 THEN mov_qtdade END) as entrada, SUM(CASE WHEN mov_tipo = 2 THEN mov_qtdade END) as saida FROM movest m LEFT JOIN est e ON m.est_cod=e.est_cod AND m.est_ngrupo=e.est_ngrupo AND m.est_nsgrup=e.est_nsgrup LEFT JOIN grupo ON m.mov_ntoper=gru_cod WHERE m.est_cod=@est_cod AND m.est_ngrupo=@est_ngrupo AND m.est_nsgrup=@est_nsgrup AND mov_mvesto='S' AND mov_data<=@dataF AND mov_tanque=@tanque";

                // Tank numbers 1 to 6 are fixed here, so movements booked to any other mov_tanque
                // are never reported.
                for (int i = 1; i <= 6; i++)
                {

                    NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);

                    Comm.Parameters.AddWithValue("dataF", data);
                    Comm.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                    Comm.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                    Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                    Comm.Parameters.AddWithValue("tanque", i);

                    // Each iteration runs a new command and reader on the same open connection.
                    // The previous tank's reader must therefore be closed first, which the
                    // dr.Close below does.
                    NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // Example: tank 3 with entries of 1000 and exits of 400 gives
                            // mov_qtdade 600. A tank without movements gets null sums, and
                            // therefore 0.
                            double entradas = dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                            double saidas = dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                            objList.Add(new CL_Movest() { mov_tanque = i, mov_qtdade = entradas - saidas });
                        }
                        dr.Close();
                    }
                    else
                    {
                        // The aggregate always yields one row, so tanks are normally added by the
                        // branch above. This branch adds a zero entry if no row is reported, which
                        // keeps the list at six items.
                        objList.Add(new CL_Movest() { mov_tanque = i, mov_qtdade = 0 });
                    }
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns mov_valor1 plus mov_ipi plus mov_frete of the movement linked to order item
        /// ped_id through mov_pedid. If several movements match, only the first row returned is
        /// used. Returns 0 when none match, when any of the three columns is null, or on failure.
        /// </summary>
        public static Double buscaValorIDItemPedido(int ped_id, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // In SQL, adding a null to a number gives null, so one null column makes total
                // null and the method returns 0. Example: 200 plus 10 plus 15 gives 225.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT mov_valor1+mov_ipi+mov_frete as total FROM movest WHERE mov_pedid=@ped_id", Conn);
                Comm.Parameters.AddWithValue("ped_id", ped_id);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["total"] is System.DBNull ? 0 : Convert.ToDouble(dr["total"]);
                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Lists every type 1 movement of the product in objEst with mov_lcto of 0 or more and an
        /// operation whose gru_tplct is S, T or P, newest first. Each item also gets the supplier's
        /// contact, name and phone from particip. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscarListaCompraFornec(CL_Est objEst, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // grupo is matched on mov_ntoper without dots. Movements whose operation has no
                // grupo row drop out through the gru_tplct test.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT * FROM movest LEFT JOIN particip ON mov_fornec=p_cod LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod WHERE mov_lcto >= 0 and mov_tipo=1  AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P')  AND est_cod=@estcod  ORDER BY mov_data DESC ", Conn);

                Comm.Parameters.AddWithValue("estcod", objEst.est_cod);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The reader constructor maps the movest columns. p_contat, p_nome and
                        // p_fone come from the particip join; when no participant matches they are
                        // DBNull, whose ToString gives an empty string.
                        objList.Add(new CL_Movest(dr) { mov_contato = dr["p_contat"].ToString().Trim(),
                                                        mov_clnome = dr["p_nome"].ToString().Trim(),
                                                        mov_clifone = dr["p_fone"].ToString().Trim() });
                    }
                }
                dr.Close();
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds report rows for type 2 movements in groups 2, 3 and 11 that fall between dataI
        /// and dataF and have both mov_emissao and mov_dtdi set. tipo P gives one detailed row per
        /// movement with buyer, registration, item and invoice data, ordered by composition code.
        /// Any other tipo gives one total quantity per composition name, family and unit. Returns
        /// null on failure.
        /// </summary>
        public static List<REL_MapaDemo> ctrlVendasMunicao(DateTime dataI, DateTime dataF, String tipo, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sql = "";

                // Both statements carry the same filters. Only the detailed one selects party,
                // registration and invoice columns, so the mapping below must use the same tipo
                // test, or it would read columns the summary statement does not return.
                if (tipo == "P")
                    sql = "SELECT p_nome, p_cgc, p_ident, p_orgemi, p_emirg, mov_rgarma, a_orgexp, a_sinarm, a_validade, a_dtaexp, mov_ctrreg, nf_obs1, com_cod, com_codf, com_nome, com_famil, mov_qtdade, est_unid, a_calibre, p_fone, mov_data, nf_chavenf, nf_nota, nf_data from movest LEFT JOIN particip ON mov_fornec = p_cod LEFT JOIN movnf ON mov_nfid=nf_id LEFT JOIN armas ON mov_rgarma = a_registro LEFT JOIN composic ON est_ngrupo = com_cod AND est_nsgrup = com_codf WHERE mov_tipo = 2 and mov_data>= @dataI and mov_data<= @dataF AND mov_emissao IS NOT NULL AND (est_ngrupo = 2 or est_ngrupo = 3 or est_ngrupo = 11) AND mov_dtdi IS NOT NULL ORDER BY com_cod, com_codf";
                else
                    sql = "SELECT sum(mov_qtdade) as mov_qtdade, com_nome, com_famil, est_unid from movest LEFT JOIN particip ON mov_fornec = p_cod LEFT JOIN armas ON mov_rgarma = a_registro LEFT JOIN composic ON est_ngrupo = com_cod AND est_nsgrup = com_codf LEFT JOIN movnf ON mov_nfid=nf_id WHERE mov_tipo = 2 and mov_data>= @dataI and mov_data<= @dataF AND mov_emissao IS NOT NULL AND (est_ngrupo = 2 or est_ngrupo = 3 or est_ngrupo = 11) AND mov_dtdi IS NOT NULL GROUP BY com_nome, com_famil, est_unid";

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);

                List<REL_MapaDemo> objList = new List<REL_MapaDemo>();
                REL_MapaDemo objMov = null;
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objMov = new REL_MapaDemo();

                        if (tipo == "P")
                        {
                            objMov.p_nome = dr["p_nome"].ToString().Trim();
                            objMov.p_cgc = dr["p_cgc"].ToString().Trim();
                            // p_ident joins the document, issuing body and issue date. Replace
                            // removes the 00:00:00 that ToString adds to a date read as DateTime.
                            // Null columns give empty strings, and Trim removes the resulting
                            // spaces only at the ends.
                            objMov.p_ident = dr["p_ident"].ToString().Trim() + " " + dr["p_orgemi"].ToString().Trim() + " " + dr["p_emirg"].ToString().Replace("00:00:00", "").Trim();
                            // a_registro starts as the registration, issuing body and a_sinarm
                            // separated by spaces. The issue date and the validity are appended
                            // below only when present.
                            objMov.a_registro = dr["mov_rgarma"].ToString().Trim() + " " + dr["a_orgexp"].ToString().Trim() + " " + dr["a_sinarm"].ToString().Trim();
                            // nf_obs1 has the literal text SICOVEM and every colon removed before
                            // it is stored in est_nome2.
                            objMov.est_nome2 = dr["nf_obs1"].ToString().Replace("SICOVEM", "").Replace(":", "").Trim();

                            String dt = dr["a_dtaexp"].ToString().Replace("00:00:00", "").Trim();
                            if (dt != "")
                                objMov.a_registro += " de " + dt;

                            String val = dr["a_validade"].ToString().Replace("00:00:00", "").Trim();
                            if (val != "")
                                objMov.a_registro += " Validade:" + val;

                            objMov.a_espec = dr["com_nome"].ToString().Trim() + " " + dr["com_famil"].ToString().Trim();
                            objMov.mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
                            objMov.mov_unid = dr["est_unid"].ToString().Trim();
                            objMov.a_calibre = dr["a_calibre"].ToString().Trim();
                            objMov.p_fone = dr["p_fone"].ToString().Trim();
                            // nf_data is first set from mov_data and then overwritten further down
                            // with movnf's nf_data, so the row keeps the invoice date. A movement
                            // without a linked invoice ends with an empty nf_data.
                            objMov.nf_data = dr["mov_data"].ToString().Trim().Replace("00:00:00", "");
                            objMov.mov_grupo = dr["com_nome"].ToString().Trim();
                            objMov.mov_sgrupo = dr["com_famil"].ToString().Trim();
                            // Composition codes default to 0 when no composic row matches.
                            objMov.mov_ngrupo = dr["com_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["com_cod"]);
                            objMov.mov_nsgrup = dr["com_codf"] is System.DBNull ? 0 : Convert.ToInt32(dr["com_codf"]);
                            objMov.nf_chavenf = dr["nf_chavenf"].ToString().Trim();
                            objMov.nf_nota = dr["nf_nota"].ToString().Trim();
                            objMov.nf_data = dr["nf_data"].ToString().Replace("00:00:00", "").Trim();
                        }
                        else
                        {
                            // Summary rows carry only the total, the unit and, in a_calibre, the
                            // composition name and family joined by a space.
                            objMov.mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
                            objMov.a_calibre = dr["com_nome"].ToString().Trim() + " " + dr["com_famil"].ToString().Trim();
                            objMov.mov_unid = dr["est_unid"].ToString().Trim();
                        }
                        objList.Add(objMov);
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds the same report as ctrlVendasMunicao for groups 1, 4, 5, 6 and 8, with two
        /// differences: mov_dtdi does not have to be set, and the detailed registration text also
        /// includes mov_ctrreg. The detailed branch does not read nf_obs1. Returns null on failure.
        /// </summary>
        public static List<REL_MapaDemo> ctrlVendasCartuchos(DateTime dataI, DateTime dataF, String tipo, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sql = "";

                // The summary statement has no movnf join; it selects no invoice column.
                if (tipo == "P")
                    sql = "SELECT p_nome, p_cgc, p_ident, p_orgemi, p_emirg, mov_rgarma, a_orgexp, a_sinarm, a_validade, a_dtaexp, mov_ctrreg, com_cod, com_codf, com_nome, com_famil, mov_qtdade, est_unid, a_calibre, p_fone, mov_data, nf_chavenf, nf_nota, nf_data from movest LEFT JOIN particip ON mov_fornec = p_cod LEFT JOIN armas ON mov_rgarma = a_registro LEFT JOIN composic ON est_ngrupo = com_cod AND est_nsgrup = com_codf LEFT JOIN movnf ON mov_nfid=nf_id WHERE mov_tipo = 2 and mov_data>= @dataI and mov_data<= @dataF AND mov_emissao IS NOT NULL AND (est_ngrupo = 1 or est_ngrupo = 4 or est_ngrupo = 5 or est_ngrupo = 6 or est_ngrupo = 8) ORDER BY com_cod, com_codf";
                else
                    sql = "SELECT sum(mov_qtdade) as mov_qtdade, com_nome, com_famil, est_unid from movest LEFT JOIN particip ON mov_fornec = p_cod LEFT JOIN armas ON mov_rgarma = a_registro LEFT JOIN composic ON est_ngrupo = com_cod AND est_nsgrup = com_codf WHERE mov_tipo = 2 and mov_data>= @dataI and mov_data<= @dataF AND mov_emissao IS NOT NULL AND (est_ngrupo = 1 or est_ngrupo = 4 or est_ngrupo = 5 or est_ngrupo = 6 or est_ngrupo = 8) GROUP BY com_nome, com_famil, est_unid";

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);

                List<REL_MapaDemo> objList = new List<REL_MapaDemo>();
                REL_MapaDemo objMov = null;
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objMov = new REL_MapaDemo();

                        if (tipo == "P")
                        {
                            objMov.p_nome = dr["p_nome"].ToString().Trim();
                            objMov.p_cgc = dr["p_cgc"].ToString().Trim();
                            objMov.p_ident = dr["p_ident"].ToString().Trim() + " " + dr["p_orgemi"].ToString().Trim() + " " + dr["p_emirg"].ToString().Replace("00:00:00", "").Trim();
                            // Registration, issuing body, a_sinarm and mov_ctrreg are joined by
                            // single spaces, so empty columns leave doubled spaces inside the
                            // text.
                            objMov.a_registro = dr["mov_rgarma"].ToString().Trim() + " " + dr["a_orgexp"].ToString().Trim() + " " + dr["a_sinarm"].ToString().Trim() + " " + dr["mov_ctrreg"].ToString().Trim();
                            String dt = dr["a_dtaexp"].ToString().Replace("00:00:00", "").Trim();
                            if (dt != "")
                                objMov.a_registro += " de " + dt;

                            String val = dr["a_validade"].ToString().Replace("00:00:00", "").Trim();
                            if (val != "")
                                objMov.a_registro += " Validade:" + val;

                            objMov.a_espec = dr["com_nome"].ToString().Trim() + " " + dr["com_famil"].ToString().Trim();
                            objMov.mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
                            objMov.mov_unid = dr["est_unid"].ToString().Trim();
                            objMov.a_calibre = dr["a_calibre"].ToString().Trim();
                            objMov.p_fone = dr["p_fone"].ToString().Trim();
                            objMov.nf_data = dr["mov_data"].ToString().Trim().Replace("00:00:00", "");
                            objMov.mov_grupo = dr["com_nome"].ToString().Trim();
                            objMov.mov_sgrupo = dr["com_famil"].ToString().Trim();
                            objMov.mov_ngrupo = dr["com_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["com_cod"]);
                            objMov.mov_nsgrup = dr["com_codf"] is System.DBNull ? 0 : Convert.ToInt32(dr["com_codf"]);
                            objMov.nf_chavenf = dr["nf_chavenf"].ToString().Trim();
                            objMov.nf_nota = dr["nf_nota"].ToString().Trim();
                            // As in the other report, this later assignment replaces the nf_data
                            // taken from mov_data.
                            objMov.nf_data = dr["nf_data"].ToString().Replace("00:00:00", "").Trim();
                        } else
                        {
                            objMov.mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]);
                            objMov.a_calibre = dr["com_nome"].ToString().Trim() + " " + dr["com_famil"].ToString().Trim();
                            objMov.mov_unid = dr["est_unid"].ToString().Trim();
                        }
                        objList.Add(objMov);
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Totals type 2 sales in the date range whose operation has gru_tplct S, T or P, per
        /// product, seller and set of unit values. Group, subgroup and seller ranges are optional.
        /// It returns one CL_Movest per result row, with group and subgroup names from composic and
        /// the seller name from convenio. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscarVendasVendedor(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, int vendi, int vendf, String con)
        {
            try
            {
                List<CL_Movest> objList = new List<CL_Movest>();
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // mov_qtdade and mov_valor1 are summed, while mov_valor, mov_vlrtab and mov_vcussd
                // are grouped. One product sold by one seller at two different unit values
                // therefore yields two rows. Example: 3 units at 10 and 2 units at 12 give rows
                // with quantities 3 and 2, not one row with 5. Here grupo is joined on the raw
                // mov_ntoper, dots included.
                String sql = "SELECT est.est_ngrupo, com_nome, est.est_nsgrup, com_famil, est.est_cod, est.est_nome, sum(mov_qtdade) as mov_qtdade, mov_valor, mov_vlrtab, sum(mov_valor1) as mov_valor1, mov_vcussd, mov_vend, con_nome FROM movest LEFT JOIN est ON movest.est_cod = est.est_cod LEFT JOIN composic ON est.est_ngrupo = com_cod AND est.est_nsgrup = com_codf LEFT JOIN grupo ON mov_ntoper = gru_cod LEFT JOIN convenio ON mov_vend=con_cod WHERE mov_data>=@dataI and mov_data<=@dataF and mov_tipo = 2 AND (gru_tplct = 'S' OR gru_tplct = 'T' OR gru_tplct = 'P') ";

                // Each bound is added only when positive, so 0 leaves that side open. Unlike the
                // other methods, the group and subgroup bounds here are separate parameters and
                // are not tied together.
                if (grupoI > 0) { sql += " AND movest.est_ngrupo>=@grupoi"; }
                if (grupoF > 0) { sql += " AND movest.est_ngrupo<=@grupof"; }
                if (subgrupoI > 0) { sql += " AND movest.est_nsgrup>=@sgrupoi"; }
                if (subgrupoF > 0) { sql += " AND movest.est_nsgrup<=@sgrupof"; }
                if (vendi > 0) { sql += " AND mov_vend>=@vendi"; }
                if (vendf > 0) { sql += " AND mov_vend<=@vendf"; }

                sql += " GROUP BY est.est_ngrupo, com_nome, est.est_nsgrup, com_famil, est.est_cod, est.est_nome, est.est_medio, mov_vlrtab, est_pcven, mov_valor, mov_vcussd, mov_vend, con_nome";
                
                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                
                Comm.Parameters.AddWithValue("vendi", vendi);
                Comm.Parameters.AddWithValue("vendf", vendf);
                Comm.Parameters.AddWithValue("grupoi", grupoI);
                Comm.Parameters.AddWithValue("grupof", grupoF);
                Comm.Parameters.AddWithValue("sgrupoi", subgrupoI);
                Comm.Parameters.AddWithValue("sgrupof", subgrupoF);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);

                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Null numeric columns become 0 and null names become empty strings.
                        // mov_vend carries the seller code and mov_vendnome the seller's name.
                        objList.Add(new CL_Movest()
                        {
                            est_ngrupo = dr["est_ngrupo"] is System.DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]),
                            est_grupo = dr["com_nome"].ToString().Trim(),
                            est_nsgrup = dr["est_nsgrup"] is System.DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]),
                            est_sgrupo = dr["com_famil"].ToString().Trim(),
                            est_cod = dr["est_cod"].ToString().Trim(),
                            est_nome = dr["est_nome"].ToString().Trim(),
                            mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]),
                            mov_valor = dr["mov_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_valor"]),
                            mov_vlrtab = dr["mov_vlrtab"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_vlrtab"]),
                            mov_valor1 = dr["mov_valor1"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_valor1"]),
                            mov_vcussd = dr["mov_vcussd"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_vcussd"]),
                            mov_vend = dr["mov_vend"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_vend"]),
                            mov_vendnome = dr["con_nome"].ToString().Trim()
                        });
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Lists all movements of one product, matched on code, group and subgroup, ordered by date
        /// and then mov_lcto. Movements linked to an invoice whose nf_sitdoc is 02 are excluded.
        /// reduzido N maps every column through the reader constructor. Any other value fills only
        /// mov_lcto, mov_vcussd, mov_sitdoc, mov_tipo, mov_data, mov_mvesto, mov_qtdade and
        /// mov_ntoper. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscaMovestProduto(CL_Est objEst, String reduzido, String con)
        {
            try
            {
                List<CL_Movest> objList = new List<CL_Movest>();
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // movnf is matched on document number, party and series. Movements without a
                // matching invoice keep a null nf_sitdoc and stay in the list.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT * FROM movest LEFT JOIN movnf ON mov_nfisc=nf_nota AND mov_fornec=nf_clicod AND nf_serie=mov_serie WHERE est_cod=@est_cod AND est_ngrupo=@est_ngrupo AND est_nsgrup=@est_nsgrup AND (nf_sitdoc is null or nf_sitdoc <> '02') ORDER BY mov_data, mov_lcto", Conn);

                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                Comm.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                Comm.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);

                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (reduzido == "N")
                        {
                            objList.Add(new CL_Movest(dr));
                        }
                        else
                        {
                            objList.Add(new CL_Movest()
                            {
                                mov_lcto = dr["mov_lcto"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_lcto"]),
                                mov_vcussd = dr["mov_vcussd"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_vcussd"]),
                                mov_sitdoc = dr["mov_sitdoc"].ToString().Trim(),
                                mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]),
                                mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]),
                                mov_mvesto = dr["mov_mvesto"].ToString().Trim(),
                                mov_qtdade = dr["mov_qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_qtdade"]),
                                mov_ntoper = dr["mov_ntoper"].ToString().Trim()
                            });
                        }
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Starts from every movest row with mov_lcto of 0 or more and appends one clause per
        /// active filter. With agrupado N it returns full rows enriched with joined names and the
        /// product record; any other value returns totals per product and seller. The joins to
        /// particip, grupo, movnf, convenio and condic supply columns for both the filters and the
        /// enriched fields. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscarListarMovimento(
            int mov_nfisc,
            int p_cod,
            string tpnfe,
            DateTime dataI,
            DateTime dataF,
            string tpmov,
            int grupoI,
            int grupoF,
            int subgrupI,
            int subgrupF,
            string est_cod,
            int vendI,
            int vendF,
            string avista,
            string serieExcluir,
            string serie,
            string moddoc,
            int condic,
            string cfop,
            string tpdata,
            string ajusteInvent,
            string agrupado,
            int usuario,
            string mvesto,
            int ccusto,
            string con)
        {
            int i = 0;
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                string sql = "";

                // The detailed form selects every joined column. The grouped form selects only
                // product, seller and the summed quantity and value, and since grouping happens
                // after the WHERE, every filter below works in both forms.
                if (agrupado == "N")
                {
                    sql = "SELECT * FROM movest LEFT JOIN particip ON mov_fornec=p_cod LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod LEFT JOIN movnf ON mov_nfisc=nf_nota AND mov_fornec=nf_clicod AND mov_serie=nf_serie LEFT JOIN convenio ON mov_vend=con_cod LEFT JOIN condic ON nf_condic=c_cod WHERE mov_lcto >= 0";
                }
                else
                {
                    sql = "SELECT est_cod, est_nome, SUM(mov_qtdade) as qtdade, SUM(mov_valor1) as mov_valor1, mov_vend, con_nome FROM movest LEFT JOIN particip ON mov_fornec=p_cod LEFT JOIN grupo ON REPLACE(mov_ntoper,'.','')=gru_cod LEFT JOIN movnf ON mov_nfisc=nf_nota AND mov_fornec=nf_clicod AND mov_serie=nf_serie LEFT JOIN convenio ON mov_vend=con_cod LEFT JOIN condic ON nf_condic=c_cod WHERE mov_lcto >= 0";
                }

                if (mov_nfisc != 0) { sql += " AND mov_nfisc=@mov_nfisc"; }
                if (p_cod != 0) { sql += " AND mov_fornec=@p_cod"; }
                // tpnfe CE or EE keeps type 1 rows and SPED keeps every positive type. Any other
                // value, including an empty one, keeps type 2 rows.
                if (tpnfe == "CE" || tpnfe == "EE") { sql += " AND mov_tipo=1"; }
                else if (tpnfe == "SPED") { sql += " AND mov_tipo > 0"; }
                else { sql += " AND mov_tipo=2"; }
                // tpdata picks the date column for both bounds and for the ordering: nf_emissao
                // uses mov_emissao, nf_data uses mov_data, and any other value uses mov_movdig. A
                // default date skips that bound.
                if (dataI.ToShortDateString() != "01/01/0001") {
                    if (tpdata == "nf_emissao") { sql += " AND mov_emissao>=@dataI"; }
                    else if (tpdata == "nf_data") { sql += " AND mov_data>=@dataI"; }
                    else { sql += " AND mov_movdig>=@dataI"; }
                    }
                if (dataF.ToShortDateString() != "01/01/0001") {
                    if (tpdata == "nf_emissao") { sql += " AND mov_emissao<=@dataF"; }
                    else if (tpdata == "nf_data") { sql += " AND mov_data<=@dataF"; }
                    else { sql += " AND mov_movdig<=@dataF"; }
                }
                // tpmov V keeps operations whose gru_tplct is S, T or P, or whose gru_fatur is S.
                // D keeps gru_tplct D. Other values add nothing.
                if (tpmov == "V") { sql += " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P' OR gru_fatur='S')"; }
                else if (tpmov == "D") { sql += " AND gru_tplct='D'"; }

                // Always applied: only rows whose nf_sitdoc is null or two spaces are listed. Null
                // covers movements with no matching invoice; any other status drops the row.
                sql += " AND (nf_sitdoc IS NULL OR nf_sitdoc='  ')";
                // As elsewhere, a non-zero group bound also applies its subgroup bound on
                // est_nsgrup on its own.
                if (grupoI != 0) { sql += " AND est_ngrupo>=@grupoI AND est_nsgrup>=@subgrupI"; }
                if (grupoF != 0) { sql += " AND est_ngrupo<=@grupoF AND est_nsgrup<=@subgrupF"; }
                if (est_cod != "") { sql += " AND est_cod=@est_cod"; }
                if (vendI > 0) { sql += " AND mov_vend>=@vendI"; }
                if (vendF > 0) { sql += " AND mov_vend<=@vendF"; }
                // avista AVISTA keeps rows whose nf_dupl is 0 or null, which includes movements
                // without a linked invoice.
                if (avista == "AVISTA") { sql += " AND (nf_dupl=0 or nf_dupl is null)"; }

                if (serieExcluir != "")
                {
                    // serieExcluir is a comma-separated list that string_to_array splits. <> ALL
                    // keeps a row only if its series differs from every item in the list. Example:
                    // INVEN,PED removes both series.
                    sql += " AND mov_serie <> ALL(string_to_array(@serieExcluir, ','))";
                }

                if (serie != "") { sql += " AND mov_serie = @serie"; }
                // ajusteInvent N drops series INVEN. Other values keep it, unless serieExcluir
                // already removes it.
                if (ajusteInvent == "N") { sql += " AND mov_serie <> 'INVEN'"; }
                // For moddoc and cfop, both 0 and an empty string mean no filter. cfop is compared
                // with mov_ntoper stripped of dots, so it must be passed without dots.
                if (moddoc != "0" && moddoc != "") { sql += " AND mov_moddoc = @moddoc"; }
                if (condic != 0) { sql += " AND nf_condic = @condic"; }
                if (cfop != "0" && cfop != "") { sql += " AND REPLACE(mov_ntoper,'.','')=@cfop"; }
                if (usuario != 0) { sql += " AND mov_usuar=@usuario"; }
                // mvesto S or N filters on mov_mvesto. Any other value keeps both, and only then
                // are rows with a null mov_mvesto kept.
                if (mvesto == "S") { sql += " AND mov_mvesto='S'"; }
                else if (mvesto == "N") { sql += " AND mov_mvesto='N'"; }
                // ccusto filters on the invoice's nf_ccusto, not on mov_ccusto, so movements
                // without a linked invoice drop out when it is set.
                if (ccusto != 0) { sql += " AND nf_ccusto=@ccusto"; }

                if (agrupado == "N")
                {
                    sql += " ORDER BY ";
                    // Detailed rows are ordered by the date column chosen through tpdata, then by
                    // document number.
                    if (tpdata == "nf_emissao") { sql += "mov_emissao,"; } else if (tpdata == "nf_data") { sql += "mov_data,"; } else { sql += "mov_movdig,"; }
                    sql += "mov_nfisc";
                }
                else
                {
                    // Grouped rows sum quantity and mov_valor1 per product and seller, and are
                    // ordered by ascending total quantity.
                    sql += " GROUP BY est_cod, est_nome, mov_vend, con_nome ORDER BY qtdade";
                }

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);

                // Every parameter is bound on every call. The SQL refers only to those whose
                // clauses were appended.
                Comm.Parameters.AddWithValue("mov_nfisc", mov_nfisc);
                Comm.Parameters.AddWithValue("p_cod", p_cod);
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);
                Comm.Parameters.AddWithValue("grupoI", grupoI);
                Comm.Parameters.AddWithValue("grupoF", grupoF);
                Comm.Parameters.AddWithValue("subgrupI", subgrupI);
                Comm.Parameters.AddWithValue("subgrupF", subgrupF);
                Comm.Parameters.AddWithValue("est_cod", est_cod);
                Comm.Parameters.AddWithValue("vendI", vendI);
                Comm.Parameters.AddWithValue("vendF", vendF);
                Comm.Parameters.AddWithValue("serieExcluir", serieExcluir);
                Comm.Parameters.AddWithValue("serie", serie);
                Comm.Parameters.AddWithValue("moddoc", moddoc);
                Comm.Parameters.AddWithValue("condic", condic);
                Comm.Parameters.AddWithValue("cfop", cfop);
                Comm.Parameters.AddWithValue("ccusto", ccusto);
                Comm.Parameters.AddWithValue("usuario", usuario);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (agrupado == "N")
                        {
                            // Besides the reader constructor's fields, each detailed row gets the
                            // operation name, seller name, payment condition name and code, and
                            // party name. It also gets the address joined with its number, the
                            // city, and both phones joined by a slash. est is filled by calling
                            // DB_Est.buscaProd for the row's product with the same con, one lookup
                            // per row.
                            objList.Add(new CL_Movest(dr) {
                                mov_descgrupo = dr["gru_nome"].ToString().Trim(),
                                mov_vendnome = dr["con_nome"].ToString().Trim(),
                                mov_condicnome = dr["c_nome"].ToString().Trim(),
                                mov_condic = dr["nf_condic"] is System.DBNull ? 0 : Convert.ToInt32(dr["nf_condic"]),
                                mov_clnome = dr["p_nome"].ToString().Trim(),
                                mov_ende = dr["p_ende"].ToString().Trim() + "," + dr["p_nr"].ToString().Trim(),
                                mov_cida = dr["p_cida"].ToString().Trim(),
                                mov_clifone = dr["p_fone"].ToString().Trim() + " / " + dr["p_celul"].ToString().Trim(),
                                est = DB_Est.buscaProd(dr["est_cod"].ToString().Trim(), con)
                            });
                        }
                        else
                        {
                            // Grouped rows carry only the product, the summed quantity and value,
                            // and the seller code and name. Null sums become 0.
                            objList.Add(new CL_Movest()
                            {
                                est_cod = dr["est_cod"].ToString().Trim(),
                                est_nome = dr["est_nome"].ToString().Trim(),
                                mov_qtdade = dr["qtdade"] is System.DBNull ? 0 : Convert.ToDouble(dr["qtdade"]),
                                mov_valor1 = dr["mov_valor1"] is System.DBNull ? 0 : Convert.ToDouble(dr["mov_valor1"]),
                                mov_vend = dr["mov_vend"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_vend"]),
                                mov_vendnome = dr["con_nome"].ToString().Trim()
                            });
                        }
                        i++;
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Inserts every item of objListMovest as a new movest row, with mov_nfid null and
        /// mov_movdig set to today, then runs the caller-supplied sql. Everything runs in one
        /// transaction that is committed only if every statement succeeds. Returns OK, or the full
        /// exception text after logging and rolling back. The connection is opened before the try,
        /// so a failure to open reaches the caller as an exception.
        /// </summary>
        public static String baixaPedido(List<CL_Movest> objListMovest, String sql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            NpgsqlTransaction mytrans;
            mytrans = Conn.BeginTransaction();

            try
            {
                foreach (CL_Movest item in objListMovest)
                {
                    // The command is bound to mytrans, so every insert belongs to the transaction.
                    // The column list and the VALUES list must stay in the same order, and both
                    // are repeated in the insert methods below.
                    NpgsqlCommand Comm = new NpgsqlCommand("INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfidm, mov_paricm) VALUES(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome,@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, @mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, @mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, @mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, @mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, @mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, @mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, @mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, @mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, @mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_paricm)", Conn, mytrans);
                    Comm.Parameters.AddWithValue("mov_data", item.mov_data);
                    Comm.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                    Comm.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                    Comm.Parameters.AddWithValue("mov_valor", item.mov_valor);
                    Comm.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                    Comm.Parameters.AddWithValue("est_cod", item.est_cod);
                    Comm.Parameters.AddWithValue("est_codant", item.est_codant);
                    Comm.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                    Comm.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                    Comm.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                    Comm.Parameters.AddWithValue("est_nome", item.est_nome);
                    Comm.Parameters.AddWithValue("est_nome2", item.est_nome2);
                    Comm.Parameters.AddWithValue("est_nome3", item.est_nome3);
                    Comm.Parameters.AddWithValue("est_nome4", item.est_nome4);
                    Comm.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                    // A zero supplier code is passed as null and any other code as its text form.
                    // mov_vend below follows the same rule.
                    Comm.Parameters.AddWithValue("mov_fornec", (item.mov_fornec == 0 ? null : item.mov_fornec.ToString()));
                    Comm.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                    Comm.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                    Comm.Parameters.AddWithValue("mov_serie", item.mov_serie);
                    Comm.Parameters.AddWithValue("mov_vend", (item.mov_vend == 0 ? null : item.mov_vend.ToString()));
                    Comm.Parameters.AddWithValue("mov_comis", item.mov_comis);
                    Comm.Parameters.AddWithValue("mov_frete", item.mov_frete);
                    Comm.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                    Comm.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                    Comm.Parameters.AddWithValue("mov_diver", item.mov_diver);
                    Comm.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                    Comm.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                    Comm.Parameters.AddWithValue("mov_base", item.mov_base);
                    Comm.Parameters.AddWithValue("mov_imp", item.mov_imp);
                    Comm.Parameters.AddWithValue("mov_isen", item.mov_isen);
                    Comm.Parameters.AddWithValue("mov_outra", item.mov_outra);
                    Comm.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                    Comm.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                    Comm.Parameters.AddWithValue("mov_basei", item.mov_basei);
                    Comm.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                    Comm.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                    Comm.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                    Comm.Parameters.AddWithValue("mov_contab", item.mov_contab);
                    Comm.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                    Comm.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                    Comm.Parameters.AddWithValue("mov_desc", item.mov_desc);
                    Comm.Parameters.AddWithValue("est_unid", item.est_unid);
                    Comm.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                    Comm.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                    Comm.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                    Comm.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                    Comm.Parameters.AddWithValue("mov_irret", item.mov_irret);
                    Comm.Parameters.AddWithValue("mov_strib", item.mov_strib);
                    Comm.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                    Comm.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                    Comm.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                    Comm.Parameters.AddWithValue("mov_conta", item.mov_conta);
                    Comm.Parameters.AddWithValue("mov_venda", item.mov_venda);
                    Comm.Parameters.AddWithValue("mov_receit", item.mov_receit);
                    Comm.Parameters.AddWithValue("mov_conven", item.mov_conven);
                    Comm.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                    Comm.Parameters.AddWithValue("mov_iest", item.mov_iest);
                    Comm.Parameters.AddWithValue("mov_ende", item.mov_ende);
                    Comm.Parameters.AddWithValue("mov_cida", item.mov_cida);
                    Comm.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                    Comm.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                    Comm.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                    Comm.Parameters.AddWithValue("mov_dthora", item.mov_dthora);
                    Comm.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                    Comm.Parameters.AddWithValue("mov_bico", item.mov_bico);
                    Comm.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                    Comm.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                    // mov_movdig does not come from the item: every inserted row gets today's
                    // date.
                    Comm.Parameters.AddWithValue("mov_movdig", DateTime.Today);
                    Comm.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                    Comm.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                    Comm.Parameters.AddWithValue("mov_trist", item.mov_trist);
                    Comm.Parameters.AddWithValue("mov_forant", item.mov_forant);
                    Comm.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                    Comm.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                    Comm.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                    Comm.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                    Comm.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                    Comm.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                    Comm.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                    Comm.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                    Comm.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                    Comm.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                    Comm.Parameters.AddWithValue("mov_codend", item.mov_codend);
                    Comm.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                    Comm.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                    Comm.Parameters.AddWithValue("mov_origem", item.mov_origem);
                    Comm.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                    Comm.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                    Comm.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                    Comm.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                    Comm.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                    Comm.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                    Comm.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                    Comm.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                    Comm.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                    Comm.Parameters.AddWithValue("mov_di", item.mov_di);
                    // An empty mov_dtdi or mov_dtdes string is replaced by null. Non-empty values
                    // are sent as text.
                    Comm.Parameters.AddWithValue("mov_dtdi", (item.mov_dtdi == "" ? null : item.mov_dtdi));
                    Comm.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                    Comm.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                    Comm.Parameters.AddWithValue("mov_dtdes", (item.mov_dtdes == "" ? null : item.mov_dtdes));
                    Comm.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                    Comm.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                    Comm.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                    Comm.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                    Comm.Parameters.AddWithValue("mov_ean", item.mov_ean);
                    Comm.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                    Comm.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                    Comm.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                    Comm.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                    Comm.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                    Comm.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                    Comm.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                    Comm.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                    Comm.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                    Comm.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                    Comm.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                    Comm.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                    Comm.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                    Comm.Parameters.AddWithValue("mov_especi", item.mov_especi);
                    Comm.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                    Comm.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                    Comm.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                    Comm.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                    Comm.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                    Comm.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                    Comm.Parameters.AddWithValue("mov_xped", item.mov_xped);
                    Comm.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                    Comm.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                    Comm.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                    Comm.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                    Comm.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                    Comm.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                    Comm.Parameters.AddWithValue("mov_ctrreg", item.mov_ctrreg);
                    Comm.Parameters.AddWithValue("mov_medic", item.mov_medic);
                    Comm.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                    Comm.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                    Comm.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                    Comm.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                    Comm.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                    Comm.Parameters.AddWithValue("mov_condic", item.mov_condic);
                    // mov_nfid is always null here, unlike gravaNF, which links every row to an
                    // invoice id.
                    Comm.Parameters.AddWithValue("mov_nfid", null);
                    Comm.Parameters.AddWithValue("mov_paricm", item.mov_paricm);
                    Comm.ExecuteNonQuery();
                }            

                // The extra statement runs on the same transaction after all inserts, with no
                // empty check. excluiMovimentacao and cadastraMovimentacao, by contrast, skip an
                // empty sql.
                NpgsqlCommand CommPedido = new NpgsqlCommand(sql, Conn, mytrans);
                CommPedido.ExecuteNonQuery();

                mytrans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The rollback undoes every insert of this call, so either all items and the extra
                // statement are stored or none are.
                mytrans.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds report rows for type 2 invoices (nf_tipo = 2) whose items fall in the group and
        /// subgroup ranges and whose mov_dtdi lies between dataI and dataF. It combines party
        /// address, invoice, product and registration data into display strings and numbers the
        /// rows from 1. Returns null on failure.
        /// </summary>
        public static List<REL_MapaDemo> mapaDemonstrativo(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subGrupoI, int subGrupoF, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sql = "";
                // particip RIGHT JOIN movnf keeps invoices without a matching party. The WHERE
                // conditions on movest columns then discard rows without a movement. Group and
                // subgroup bounds apply separately, so with groups 2 to 4 and subgroups 1 to 9,
                // group 3 subgroup 9 passes and group 3 subgroup 10 does not.
                sql = "SELECT p_nome, p_ende, p_nr, p_comend, p_cida, p_est, nf_nota, nf_chavenf, nf_data, nf_linha1, est_nome, est_nome2, mov_ctrreg, a_registro, a_sinarm, a_nrarma, a_orgexp, a_dtaexp, a_boletim FROM particip RIGHT JOIN movnf ON p_cod = nf_clicod LEFT JOIN movest ON nf_id = mov_nfid LEFT JOIN armas ON mov_rgarma = a_registro WHERE est_ngrupo >= @grupoI AND est_nsgrup >= @subGrupoI AND est_ngrupo <= @grupoF  AND est_nsgrup <= @subGrupoF AND mov_dtdi >= @dataI AND mov_dtdi <= @dataF AND nf_tipo=2";

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);
                
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);
                Comm.Parameters.AddWithValue("grupoI", grupoI);
                Comm.Parameters.AddWithValue("grupoF", grupoF);
                Comm.Parameters.AddWithValue("subGrupoI", subGrupoI);
                Comm.Parameters.AddWithValue("subGrupoF", subGrupoF);
                
                List<REL_MapaDemo> objList = new List<REL_MapaDemo>();
                REL_MapaDemo objMov = null;
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);
                // a_id is a running number in read order, starting at 1. The statement has no
                // ORDER BY, so the numbering follows the order the server returns.
                int i = 1;
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objMov = new REL_MapaDemo();
                        objMov.a_id = i;
                        objMov.a_boletim = dr["a_boletim"].ToString().Trim();
                        objMov.a_dtaexp = dr["a_dtaexp"].ToString().Replace("00:00:00", "").Trim();
                        objMov.a_nrarma = dr["a_nrarma"].ToString().Trim();
                        objMov.a_orgexp = dr["a_orgexp"].ToString().Trim();
                        objMov.a_registro = dr["a_registro"].ToString().Trim();
                        // When the registration is empty but a_boletim is not, a_boletim is used
                        // instead. The text then becomes registration - issuing body - Dta Exped.:
                        // date.
                        objMov.a_registro = (objMov.a_registro == "" && objMov.a_boletim != "" ? objMov.a_boletim : objMov.a_registro);
                        objMov.a_registro = objMov.a_registro + " - " + objMov.a_orgexp + " - Dta Exped.: " + objMov.a_dtaexp;
                        objMov.a_sinarm = dr["a_sinarm"].ToString().Trim();
                        objMov.est_nome = dr["est_nome"].ToString().Trim();
                        // est_nome2 gets a_sinarm appended after a dash, and nf_nota below gets
                        // the invoice date appended after de.
                        objMov.est_nome2 = dr["est_nome2"].ToString().Trim() + " - " + objMov.a_sinarm;
                        objMov.mov_ctrreg = dr["mov_ctrreg"].ToString().Trim();
                        objMov.nf_data = dr["nf_data"].ToString().Replace("00:00:00", "").Trim();
                        objMov.nf_chavenf = dr["nf_chavenf"].ToString().Trim();
                        objMov.nf_linha1 = dr["nf_linha1"].ToString().Trim();
                        objMov.nf_nota = dr["nf_nota"].ToString().Trim() + " de " + objMov.nf_data;
                        objMov.p_comend = dr["p_comend"].ToString().Trim();
                        objMov.p_nr = dr["p_nr"].ToString().Trim();
                        // p_ende joins street, number and complement, and p_cida joins city and
                        // state with a slash. p_nr, p_comend and p_est also keep their own values.
                        objMov.p_ende = dr["p_ende"].ToString().Trim() + ", " + objMov.p_nr + " " + objMov.p_comend;
                        objMov.p_est = dr["p_est"].ToString().Trim();
                        objMov.p_cida = dr["p_cida"].ToString().Trim() + " / " + objMov.p_est;
                        objMov.p_nome = dr["p_nome"].ToString().Trim();
                        objList.Add(objMov);
                        i++;
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Builds one CL_Movest per group and subgroup in the given ranges. Across all its
        /// products, each sums the opening quantity, the net of movements up to mesPassado, and the
        /// entries and exits dated between dataI and dataF. mov_qtdade ends as mov_saldo minus
        /// mov_saidas plus mov_entradas. When grupoI is 12, mov_dtdi replaces mov_data everywhere.
        /// Returns null on failure.
        /// </summary>
        public static List<CL_Movest> mapaVendaArma(DateTime dataI, DateTime dataF, DateTime mesPassado, int grupoI, int grupoF, int subgrupoI, int subgrupoF, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                String sql = "";
                // The statement groups by type, date and product, so each row holds one product's
                // totals for one date and type. The CASE sums count only rows with mov_mvesto S
                // and without status 02, and the Ant sums only those on or before mesPassado. The
                // LEFT JOIN from est keeps products without movements as rows with null dates and
                // sums. Rows come ordered by group, subgroup and product, which the merge loop
                // relies on.
                sql = "SELECT mov_tipo, e.est_cod as est_cod, mov_data, e.est_ngrupo as est_ngrupo, e.est_nsgrup as est_nsgrup, com_famil, com_nome, est_inicio, SUM(CASE WHEN mov_tipo = 1 AND mov_mvesto = 'S' AND (mov_sitdoc IS NULL OR mov_sitdoc <> '02') THEN mov_qtdade END) as entrada, SUM(CASE WHEN mov_tipo = 2 AND mov_mvesto = 'S' AND (mov_sitdoc IS NULL OR mov_sitdoc <> '02') THEN mov_qtdade END) as saida, SUM(CASE WHEN mov_tipo = 1 AND mov_mvesto = 'S' AND mov_data <= @mesPassado AND (mov_sitdoc IS NULL OR mov_sitdoc <> '02') THEN mov_qtdade END) as entradaAnt, SUM(CASE WHEN mov_tipo = 2 AND mov_mvesto = 'S' AND mov_data <= @mesPassado AND (mov_sitdoc IS NULL OR mov_sitdoc <> '02') THEN mov_qtdade END) as saidaAnt FROM est e LEFT JOIN movest m ON e.est_cod = m.est_cod AND e.est_ngrupo = m.est_ngrupo AND e.est_nsgrup = m.est_nsgrup LEFT JOIN composic ON e.est_ngrupo = com_cod AND e.est_nsgrup = com_codf WHERE e.est_ngrupo >= @grupoI AND e.est_nsgrup >= @subgrupoI AND e.est_ngrupo <= @grupoF  AND e.est_nsgrup <= @subgrupoF GROUP BY mov_tipo, e.est_ngrupo, e.est_nsgrup, com_famil, com_nome, mov_mvesto, mov_data, e.est_cod, est_inicio ORDER BY e.est_ngrupo, e.est_nsgrup, e.est_cod";

                // String.Replace changes every occurrence of mov_data: in the select list, the
                // mesPassado tests and the GROUP BY alike. The column read back is therefore named
                // mov_dtdi, and the reads below follow the same grupoI test.
                if (grupoI == 12) { sql = sql.Replace("mov_data", "mov_dtdi"); }

                NpgsqlCommand Comm = new NpgsqlCommand(sql, Conn);

                Comm.Parameters.AddWithValue("mesPassado", mesPassado);
                Comm.Parameters.AddWithValue("grupoI", grupoI);
                Comm.Parameters.AddWithValue("grupoF", grupoF);
                Comm.Parameters.AddWithValue("subgrupoI", subgrupoI);
                Comm.Parameters.AddWithValue("subgrupoF", subgrupoF);

                List<CL_Movest> objList = new List<CL_Movest>();
                CL_Movest objMov = null;
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Group and subgroup are read without null checks. They come from est,
                        // which the LEFT JOIN keeps on every row.
                        int est_ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
                        int est_nsgrup = Convert.ToInt32(dr["est_nsgrup"]);
                        int mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                        String est_cod = dr["est_cod"].ToString().Trim();

                        // Row date for the period test, taken from mov_data or mov_dtdi according
                        // to grupoI. A null becomes the default date, which the period tests below
                        // skip.
                        DateTime mov_data = Convert.ToDateTime("01/01/0001");

                        if (grupoI != 12)
                        {
                            mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                        }
                        else
                        {
                            mov_data = dr["mov_dtdi"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_dtdi"]);
                        }

                        // First row: a new entry is started with this row's group, subgroup and
                        // names. Its starting balance is est_inicio plus this row's prior entries
                        // minus its prior exits.
                        if (objList.Count == 0 && objMov == null)
                        {
                            objMov = new CL_Movest();
                            objMov.mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                            objMov.est_cod = dr["est_cod"].ToString().Trim();

                            if (grupoI != 12) {
                                objMov.mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                            }
                            else
                            {
                                objMov.mov_data = dr["mov_dtdi"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_dtdi"]);
                            }
                            objMov.est_ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
                            objMov.est_nsgrup = Convert.ToInt32(dr["est_nsgrup"]);
                            objMov.mov_famil = dr["com_famil"].ToString().Trim();
                            objMov.mov_modelo = dr["com_nome"].ToString().Trim();
                            
                            // Only rows whose date is set and lies between dataI and dataF
                            // inclusive add to the period entries and exits.
                            if (mov_data.ToShortDateString() != "01/01/0001" && mov_data >= dataI && mov_data <= dataF)
                            {
                                objMov.mov_entradas += dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                                objMov.mov_saidas += dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                            }

                            objMov.mov_saldo = dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
                            double entradaAnt = dr["entradaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["entradaAnt"]);
                            double saidaAnt = dr["saidaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["saidaAnt"]);
                            objMov.mov_saldo += entradaAnt - saidaAnt;
                            // Example: est_inicio 5 with prior entries of 3 and prior exits of 1
                            // gives mov_saldo 7. Period entries of 2 and exits of 4 then give
                            // mov_qtdade 7 - 4 + 2 = 5.
                            objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                            objList.Add(objMov);
                        }
                        else if (Convert.ToInt32(dr["est_ngrupo"]) == objMov.est_ngrupo)
                        {
                            // Same group and subgroup: the row is merged into the current entry.
                            // est_cod tracks the last product seen, so est_inicio is added once
                            // per product, on that product's first row.
                            if (Convert.ToInt32(dr["est_nsgrup"]) == objMov.est_nsgrup)
                            {
                                if (dr["est_cod"].ToString().Trim() != objMov.est_cod)
                                {
                                    objMov.est_cod = dr["est_cod"].ToString().Trim();
                                    objMov.mov_saldo += dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
                                }

                                if (mov_data.ToShortDateString() != "01/01/0001" && mov_data >= dataI && mov_data <= dataF)
                                {
                                    objMov.mov_entradas += dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                                    objMov.mov_saidas += dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                                }
                                // The prior-period net is added for every row, since each row
                                // covers a different date and type of the same product.
                                double entradaAnt = dr["entradaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["entradaAnt"]);
                                double saidaAnt = dr["saidaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["saidaAnt"]);
                                objMov.mov_saldo += entradaAnt - saidaAnt;
                                objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                            }
                            else
                            {
                                // Subgroup change: the last list item is this same objMov, so
                                // removing and re-adding it keeps the order while mov_qtdade is
                                // refreshed. A new entry is then started from this row.
                                objList.RemoveAt(objList.Count - 1);
                                objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                                objList.Add(objMov);
                                objMov = new CL_Movest();

                                if (grupoI != 12)
                                {
                                    objMov.mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                                }
                                else
                                {
                                    objMov.mov_data = dr["mov_dtdi"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_dtdi"]);
                                }
                                objMov.est_cod = dr["est_cod"].ToString().Trim();
                                objMov.mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                                objMov.est_ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
                                objMov.est_nsgrup = Convert.ToInt32(dr["est_nsgrup"]);
                                objMov.mov_famil = dr["com_famil"].ToString().Trim();
                                objMov.mov_modelo = dr["com_nome"].ToString().Trim();
                                
                                if (mov_data.ToShortDateString() != "01/01/0001" && mov_data >= dataI && mov_data <= dataF)
                                {
                                    objMov.mov_entradas += dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                                    objMov.mov_saidas += dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                                }

                                // The new object starts with mov_saldo 0, so adding here is the
                                // same as assigning est_inicio plus this row's prior net.
                                objMov.mov_saldo += dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
                                objMov.mov_saldo += (dr["entradaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["entradaAnt"])) - (dr["saidaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["saidaAnt"]));
                                objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                                objList.Add(objMov);
                            }
                        }
                        else
                        {
                            // Group change: the current entry is finalized the same way and a new
                            // one is started. The new entry's mov_qtdade is computed later, by a
                            // subsequent merge or change, or after the loop.
                            objList.RemoveAt(objList.Count - 1);
                            objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                            objList.Add(objMov);
                            objMov = new CL_Movest();

                            if (grupoI != 12)
                            {
                                String v = dr["mov_data"].ToString().Trim();
                                objMov.mov_data = dr["mov_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_data"]);
                            }
                            else
                            {
                                objMov.mov_data = dr["mov_dtdi"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mov_dtdi"]);
                            }

                            objMov.est_cod = dr["est_cod"].ToString().Trim();
                            objMov.mov_tipo = dr["mov_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_tipo"]);
                            objMov.est_ngrupo = Convert.ToInt32(dr["est_ngrupo"]);
                            objMov.est_nsgrup = Convert.ToInt32(dr["est_nsgrup"]);
                            objMov.mov_famil = dr["com_famil"].ToString().Trim();
                            objMov.mov_modelo = dr["com_nome"].ToString().Trim();
                            
                            if (mov_data.ToShortDateString() != "01/01/0001" && mov_data >= dataI && mov_data <= dataF)
                            {
                                objMov.mov_entradas += dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                                objMov.mov_saidas += dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                            }

                            // Here the balance is assigned outright. The new object starts at 0,
                            // so the result is the same as adding.
                            objMov.mov_saldo = dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
                            objMov.mov_saldo += (dr["entradaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["entradaAnt"])) - (dr["saidaAnt"] is System.DBNull ? 0 : Convert.ToDouble(dr["saidaAnt"]));
                            objList.Add(objMov);
                        }
                    }
                    objMov = new CL_Movest();
                    // After the loop the last entry is taken from the list and its mov_qtdade
                    // recomputed, because an entry opened by a group change may not have been
                    // recomputed since.
                    objMov = objList.ElementAt(objList.Count - 1);
                    objList.RemoveAt(objList.Count - 1);
                    objMov.mov_qtdade = objMov.mov_saldo - objMov.mov_saidas + objMov.mov_entradas;
                    objList.Add(objMov);
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Lists the movements of one product, matched on code, group and subgroup, ordered by date
        /// and then mov_lcto. Movements linked to an invoice with nf_sitdoc 02 are excluded, and
        /// party, date, type and operation filters are optional. Each item also carries the
        /// product's est_inicio in mov_saldo and the c_nome and p_nome of its prod_cor and
        /// prod_tamanho rows. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> ficaEstoque(CL_Est objEst, CL_Particip objParticip, String modelo, String tipo, DateTime dataI, DateTime dataF, String con)
        { 
            int i = 0;
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // movnf is matched on document, party and series, est on code, group and subgroup,
                // and grupo on the raw mov_ntoper. Movements without an invoice keep a null
                // nf_sitdoc and are listed.
                String query = "SELECT * FROM movest m LEFT JOIN movnf ON mov_nfisc=nf_nota AND mov_fornec=nf_clicod AND nf_serie=mov_serie LEFT JOIN est e ON m.est_cod=e.est_cod AND m.est_ngrupo=e.est_ngrupo AND m.est_nsgrup=e.est_nsgrup LEFT JOIN grupo ON m.mov_ntoper=gru_cod LEFT JOIN prod_cor ON mov_cor = c_id LEFT JOIN prod_tamanho on mov_tamanh = p_id WHERE m.est_cod=@est_cod AND m.est_ngrupo=@est_ngrupo AND m.est_nsgrup=@est_nsgrup AND (nf_sitdoc is null or nf_sitdoc <> '02')";

                // A null objParticip leaves the party open; otherwise mov_fornec must equal its
                // p_clicod. The parameter is bound as 0 when no party is given, and the SQL then
                // does not reference it.
                if (objParticip != null) { query += " AND mov_fornec=@mov_clicod"; }
                // modelo S keeps operations with gru_tplct S, T or P and excludes mov_mvesto N. N
                // only excludes mov_mvesto N. Other values apply neither. Rows with a null
                // mov_mvesto are kept in both cases.
                if (modelo == "S") { query += " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P') AND (m.mov_mvesto IS NULL OR m.mov_mvesto <> 'N')"; }
                else if (modelo == "N") { query += " AND (m.mov_mvesto IS NULL OR m.mov_mvesto <> 'N')"; }
                if (dataI.ToShortDateString() != "01/01/0001") { query += " AND mov_data>=@dataI"; }
                if (dataF.ToShortDateString() != "01/01/0001") { query += " AND mov_data<=@dataF"; }
                // tipo S keeps type 2 rows, E keeps type 1 rows, and any other value keeps both.
                if (tipo == "S") { query += " AND mov_tipo=2"; }
                else if (tipo == "E") { query += " AND mov_tipo=1"; }

                query += " ORDER BY mov_data, mov_lcto ASC";

                NpgsqlCommand Comm = new NpgsqlCommand(query, Conn);
                                
                Comm.Parameters.AddWithValue("est_cod", objEst.est_cod);
                Comm.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                Comm.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                Comm.Parameters.AddWithValue("mov_clicod", (objParticip != null ? objParticip.p_clicod : 0));
                Comm.Parameters.AddWithValue("dataI", dataI);
                Comm.Parameters.AddWithValue("dataF", dataF);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // mov_saldo holds the same est_inicio on every row of the product. The
                        // running balance per row is not computed here.
                        objList.Add(new CL_Movest(dr)
                        {
                            mov_saldo = dr["est_inicio"] is System.DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]),
                            mov_nomecor = dr["c_nome"].ToString().Trim(),
                            mov_nometamanh = dr["p_nome"].ToString().Trim()
                        });
                        i++;
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }


        /// <summary>
        /// Runs the caller-supplied sql on a new connection. Returns OK once execution starts, or
        /// the exception text after logging it. The reader from ExecuteReader is neither read nor
        /// closed here; closing the connection in finally ends it. The open happens before the try,
        /// so a failure to open reaches the caller.
        /// </summary>
        public static String acertaCusto(String sql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            try
            {
                NpgsqlCommand CommPedido = new NpgsqlCommand(sql, Conn);
                CommPedido.ExecuteReader(CommandBehavior.Default);
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Deletes each item's movest row by mov_lcto, then runs sql when it is not empty, all in
        /// one transaction. Returns OK or, after rolling back and logging, ERRO: followed by the
        /// exception text.
        /// </summary>
        public static String excluiMovimentacao(List<CL_Movest> objListMovest, String sql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            NpgsqlTransaction mytrans;
            mytrans = Conn.BeginTransaction();

            try
            {
                foreach (CL_Movest item in objListMovest)
                {
                    // mov_lcto is the only key used. An item whose mov_lcto matches no row deletes
                    // nothing and raises no error.
                    NpgsqlCommand Comm = new NpgsqlCommand("DELETE FROM movest WHERE mov_lcto=@mov_lcto", Conn, mytrans);

                    Comm.Parameters.AddWithValue("mov_lcto", item.mov_lcto);

                    Comm.ExecuteScalar();
                }

                // The extra statement runs after the deletes, on the same transaction. An empty
                // string skips it.
                if (sql != "")
                {
                    NpgsqlCommand CommPedido = new NpgsqlCommand(sql, Conn, mytrans);
                    CommPedido.ExecuteScalar();
                }

                mytrans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // The rollback happens before logging and undoes every delete of this call.
                mytrans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return "ERRO: " + ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Updates the movest row of each item, found by mov_lcto, overwriting every listed column
        /// with the item's values, then runs sql, all in one transaction. Returns OK or, after
        /// rollback and logging, a message beginning NÃO FOI POSSÍVEL CADASTRAR OS ITENS DA NF,
        /// ERRO: followed by the exception text.
        /// </summary>
        public static String alteraMovimentacao(List<CL_Movest> objListMovest, String sql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            NpgsqlTransaction mytrans;
            mytrans = Conn.BeginTransaction();

            try
            {
                foreach (CL_Movest item in objListMovest)
                {
                    // The set datestyle to DMY prefix runs in the same command text before the
                    // UPDATE. Date strings such as mov_dtdi and mov_dtdes are therefore read day
                    // first, so text like 03/04 means day 3 of month 4. The setting lasts for this
                    // connection's session.
                    NpgsqlCommand Comm = new NpgsqlCommand("set datestyle to 'DMY'; UPDATE movest SET mov_data=@mov_data, mov_tipo=@mov_tipo, mov_qtdade=@mov_qtdade, mov_valor=@mov_valor, mov_vbruto=@mov_vbruto, est_cod=@est_cod, est_codant=@est_codant, est_tpprod=@est_tpprod, est_ngrupo=@est_ngrupo, est_nsgrup=@est_nsgrup, est_nome=@est_nome, est_nome2=@est_nome2, est_nome3=@est_nome3, est_nome4=@est_nome4, mov_valor1=@mov_valor1, mov_fornec=@mov_fornec, mov_nfisc=@mov_nfisc, mov_ccusto=@mov_ccusto, mov_serie=@mov_serie, mov_vend=@mov_vend, mov_comis=@mov_comis, mov_frete=@mov_frete, mov_dficm=@mov_dficm, mov_ipi=@mov_ipi, mov_diver=@mov_diver, mov_vcussd=@mov_vcussd, mov_totcus=@mov_totcus, mov_base=@mov_base, mov_imp=@mov_imp, mov_isen=@mov_isen, mov_outra=@mov_outra, mov_subtri=@mov_subtri, mov_icmsub=@mov_icmsub, mov_basei=@mov_basei, mov_iseni=@mov_iseni, mov_outrai=@mov_outrai, mov_ntoper=@mov_ntoper, mov_contab=@mov_contab, mov_alicm=@mov_alicm, mov_alipi=@mov_alipi, mov_desc=@mov_desc, est_unid=@est_unid, mov_tribut=@mov_tribut, mov_pedido=@mov_pedido, mov_issqn=@mov_issqn, mov_vldesc=@mov_vldesc, mov_irret=@mov_irret, mov_strib=@mov_strib, mov_pcomis=@mov_pcomis, mov_pcompr=@mov_pcompr, mov_cfisc=@mov_cfisc, mov_conta=@mov_conta, mov_venda=@mov_venda, mov_receit=@mov_receit, mov_conven=@mov_conven, mov_cgc=@mov_cgc, mov_iest=@mov_iest, mov_ende=@mov_ende, mov_cida=@mov_cida, mov_clnome=@mov_clnome, mov_vlpis=@mov_vlpis, mov_vlcof=@mov_vlcof, mov_dthora=@mov_dthora, mov_mvesto=@mov_mvesto, mov_bico=@mov_bico, mov_tanque=@mov_tanque, mov_dalbetor=@mov_dalbetor, mov_movdig=@mov_movdig, mov_bufst=@mov_bufst, mov_iufst=@mov_iufst, mov_trist=@mov_trist, mov_forant=@mov_forant, mov_alissq=@mov_alissq, mov_vlissq=@mov_vlissq, mov_aliqst=@mov_aliqst, mov_stpis=@mov_stpis, mov_stcof=@mov_stcof, mov_alpis=@mov_alpis, mov_alcof=@mov_alcof, mov_nrscla=@mov_nrscla, mov_nrclas=@mov_nrclas, mov_codobs=@mov_codobs, mov_codend=@mov_codend, mov_efdpis=@mov_efdpis, mov_efddt=@mov_efddt, mov_origem=@mov_origem, mov_bcpis=@mov_bcpis, mov_bccof=@mov_bccof, mov_pisret=@mov_pisret, mov_cofret=@mov_cofret, mov_alsimp=@mov_alsimp, mov_credsp=@mov_credsp, mov_seguro=@mov_seguro, mov_acesso=@mov_acesso, mov_modbc=@mov_modbc, mov_di=@mov_di, mov_dtdi=@mov_dtdi, mov_locdes=@mov_locdes, mov_ufdes=@mov_ufdes, mov_dtdes=@mov_dtdes, mov_codfab=@mov_codfab, mov_adicao=@mov_adicao, mov_efdcof=@mov_efdcof, mov_impxml=@mov_impxml, mov_ean=@mov_ean, mov_eantri=@mov_eantri, mov_tpserv=@mov_tpserv, mov_bcii=@mov_bcii, mov_dspadu=@mov_dspadu, mov_vlii=@mov_vlii, mov_vliof=@mov_vliof, mov_usuar=@mov_usuar, mov_cstipi=@mov_cstipi, mov_nfdev=@mov_nfdev, mov_devtot=@mov_devtot, mov_serdev=@mov_serdev, mov_qtddev=@mov_qtddev, mov_rgarma=@mov_rgarma, mov_especi=@mov_especi, mov_emiten=@mov_emiten, mov_vlrtab=@mov_vlrtab, mov_tiptab=@mov_tiptab, mov_nfg=@mov_nfg, mov_totimp=@mov_totimp, mov_aliqtf=@mov_aliqtf, mov_xped=@mov_xped, mov_nitped=@mov_nitped, mov_nrlote=@mov_nrlote, mov_vafrmm=@mov_vafrmm, mov_tpinte=@mov_tpinte, mov_cnpjad=@mov_cnpjad, mov_ufadq=@mov_ufadq, mov_ctrreg=@mov_ctrreg, mov_medic=@mov_medic, mov_pfcp=@mov_pfcp, mov_vfcp=@mov_vfcp, mov_picmds=@mov_picmds, mov_vicmds=@mov_vicmds, mov_bicmds=@mov_bicmds, mov_condic=@mov_condic, mov_paricm=@mov_paricm WHERE mov_lcto=@mov_lcto",Conn, mytrans);
                    Comm.Parameters.AddWithValue("mov_data", item.mov_data);
                    Comm.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                    Comm.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                    Comm.Parameters.AddWithValue("mov_valor", item.mov_valor);
                    Comm.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                    Comm.Parameters.AddWithValue("est_cod", item.est_cod);
                    Comm.Parameters.AddWithValue("est_codant", item.est_codant);
                    Comm.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                    Comm.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                    Comm.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                    Comm.Parameters.AddWithValue("est_nome", item.est_nome);
                    Comm.Parameters.AddWithValue("est_nome2", item.est_nome2);
                    Comm.Parameters.AddWithValue("est_nome3", item.est_nome3);
                    Comm.Parameters.AddWithValue("est_nome4", item.est_nome4);
                    Comm.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                    // Here mov_fornec is sent as stored, including 0, while mov_vend turns 0 into
                    // null as the inserts do.
                    Comm.Parameters.AddWithValue("mov_fornec", item.mov_fornec);
                    Comm.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                    Comm.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                    Comm.Parameters.AddWithValue("mov_serie", item.mov_serie);
                    Comm.Parameters.AddWithValue("mov_vend", (item.mov_vend == 0 ? null : item.mov_vend.ToString()));
                    Comm.Parameters.AddWithValue("mov_comis", item.mov_comis);
                    Comm.Parameters.AddWithValue("mov_frete", item.mov_frete);
                    Comm.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                    Comm.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                    Comm.Parameters.AddWithValue("mov_diver", item.mov_diver);
                    Comm.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                    Comm.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                    Comm.Parameters.AddWithValue("mov_base", item.mov_base);
                    Comm.Parameters.AddWithValue("mov_imp", item.mov_imp);
                    Comm.Parameters.AddWithValue("mov_isen", item.mov_isen);
                    Comm.Parameters.AddWithValue("mov_outra", item.mov_outra);
                    Comm.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                    Comm.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                    Comm.Parameters.AddWithValue("mov_basei", item.mov_basei);
                    Comm.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                    Comm.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                    Comm.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                    Comm.Parameters.AddWithValue("mov_contab", item.mov_contab);
                    Comm.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                    Comm.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                    Comm.Parameters.AddWithValue("mov_desc", item.mov_desc);
                    Comm.Parameters.AddWithValue("est_unid", item.est_unid);
                    Comm.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                    Comm.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                    Comm.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                    Comm.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                    Comm.Parameters.AddWithValue("mov_irret", item.mov_irret);
                    Comm.Parameters.AddWithValue("mov_strib", item.mov_strib);
                    Comm.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                    Comm.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                    Comm.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                    Comm.Parameters.AddWithValue("mov_conta", item.mov_conta);
                    Comm.Parameters.AddWithValue("mov_venda", item.mov_venda);
                    Comm.Parameters.AddWithValue("mov_receit", item.mov_receit);
                    Comm.Parameters.AddWithValue("mov_conven", item.mov_conven);
                    Comm.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                    Comm.Parameters.AddWithValue("mov_iest", item.mov_iest);
                    Comm.Parameters.AddWithValue("mov_ende", item.mov_ende);
                    Comm.Parameters.AddWithValue("mov_cida", item.mov_cida);
                    Comm.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                    Comm.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                    Comm.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                    Comm.Parameters.AddWithValue("mov_dthora", item.mov_dthora);
                    Comm.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                    Comm.Parameters.AddWithValue("mov_bico", item.mov_bico);
                    Comm.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                    Comm.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                    // mov_movdig is reset to today's date on every update, whatever value the item
                    // holds.
                    Comm.Parameters.AddWithValue("mov_movdig", DateTime.Today);
                    Comm.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                    Comm.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                    Comm.Parameters.AddWithValue("mov_trist", item.mov_trist);
                    Comm.Parameters.AddWithValue("mov_forant", item.mov_forant);
                    Comm.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                    Comm.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                    Comm.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                    Comm.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                    Comm.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                    Comm.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                    Comm.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                    Comm.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                    Comm.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                    Comm.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                    Comm.Parameters.AddWithValue("mov_codend", item.mov_codend);
                    Comm.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                    Comm.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                    Comm.Parameters.AddWithValue("mov_origem", item.mov_origem);
                    Comm.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                    Comm.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                    Comm.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                    Comm.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                    Comm.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                    Comm.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                    Comm.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                    Comm.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                    Comm.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                    Comm.Parameters.AddWithValue("mov_di", item.mov_di);
                    // Empty mov_dtdi and mov_dtdes strings become null parameters. A null string
                    // is passed unchanged.
                    Comm.Parameters.AddWithValue("mov_dtdi", (item.mov_dtdi == "" ? null : item.mov_dtdi));
                    Comm.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                    Comm.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                    Comm.Parameters.AddWithValue("mov_dtdes", (item.mov_dtdes == "" ? null : item.mov_dtdes));
                    Comm.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                    Comm.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                    Comm.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                    Comm.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                    Comm.Parameters.AddWithValue("mov_ean", item.mov_ean);
                    Comm.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                    Comm.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                    Comm.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                    Comm.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                    Comm.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                    Comm.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                    Comm.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                    Comm.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                    Comm.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                    Comm.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                    Comm.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                    Comm.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                    Comm.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                    Comm.Parameters.AddWithValue("mov_especi", item.mov_especi);
                    Comm.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                    Comm.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                    Comm.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                    Comm.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                    Comm.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                    Comm.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                    Comm.Parameters.AddWithValue("mov_xped", item.mov_xped);
                    Comm.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                    Comm.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                    Comm.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                    Comm.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                    Comm.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                    Comm.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                    Comm.Parameters.AddWithValue("mov_ctrreg", item.mov_ctrreg);
                    Comm.Parameters.AddWithValue("mov_medic", item.mov_medic);
                    Comm.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                    Comm.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                    Comm.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                    Comm.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                    Comm.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                    Comm.Parameters.AddWithValue("mov_condic", item.mov_condic);
                    // mov_lcto is the WHERE key; the row's own mov_lcto is not changed.
                    Comm.Parameters.AddWithValue("mov_lcto", item.mov_lcto);
                    Comm.Parameters.AddWithValue("mov_paricm", item.mov_paricm);
                    Comm.ExecuteNonQuery();
                }

                // Runs after all updates on the same transaction, with no empty check.
                NpgsqlCommand CommPedido = new NpgsqlCommand(sql, Conn, mytrans);
                CommPedido.ExecuteNonQuery();

                mytrans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return "NÃO FOI POSSÍVEL CADASTRAR OS ITENS DA NF, ERRO: " + ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Inserts every item as a new movest row in one transaction, then runs sql when it is not
        /// empty, and commits. A zero supplier, seller or invoice id and an empty or null mov_dtdi
        /// or mov_dtdes are stored as database nulls, and mov_movdig gets the current date and
        /// time. Returns OK or, after rollback and logging, the NÃO FOI POSSÍVEL message with the
        /// exception text.
        /// </summary>
        public static String cadastraMovimentacao(List<CL_Movest> objListMovest, String sql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            NpgsqlTransaction mytrans;
            mytrans = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand command = null; 
                foreach (CL_Movest item in objListMovest)
                {
                    // The DMY prefix makes the server read the text dates in mov_dtdi and
                    // mov_dtdes day first. The column order must match between the column list and
                    // the VALUES list, as in the other inserts.
                    command = new NpgsqlCommand("set datestyle to 'DMY'; INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, mov_paricm) VALUES(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome,@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, @mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, @mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, @mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, @mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, @mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, @mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, @mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, @mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, @mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_paricm)", Conn, mytrans);
                    command.Parameters.AddWithValue("mov_data", item.mov_data);
                    command.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                    command.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                    command.Parameters.AddWithValue("mov_valor", item.mov_valor);
                    command.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                    command.Parameters.AddWithValue("est_cod", item.est_cod);
                    command.Parameters.AddWithValue("est_codant", item.est_codant);
                    command.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                    command.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                    command.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                    command.Parameters.AddWithValue("est_nome", item.est_nome);
                    command.Parameters.AddWithValue("est_nome2", item.est_nome2);
                    command.Parameters.AddWithValue("est_nome3", item.est_nome3);
                    command.Parameters.AddWithValue("est_nome4", item.est_nome4);
                    command.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                    // DBNull.Value stores a database null when the supplier code is 0. mov_vend
                    // and mov_nfid below follow the same rule.
                    if (item.mov_fornec == 0) { command.Parameters.AddWithValue("mov_fornec", DBNull.Value); }
                    else { command.Parameters.AddWithValue("mov_fornec", item.mov_fornec); }
                    command.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                    command.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                    command.Parameters.AddWithValue("mov_serie", item.mov_serie);
                    if (item.mov_vend == 0) { command.Parameters.AddWithValue("mov_vend", DBNull.Value); } else { command.Parameters.AddWithValue("mov_vend", item.mov_vend); }
                    command.Parameters.AddWithValue("mov_comis", item.mov_comis);
                    command.Parameters.AddWithValue("mov_frete", item.mov_frete);
                    command.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                    command.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                    command.Parameters.AddWithValue("mov_diver", item.mov_diver);
                    command.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                    command.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                    command.Parameters.AddWithValue("mov_base", item.mov_base);
                    command.Parameters.AddWithValue("mov_imp", item.mov_imp);
                    command.Parameters.AddWithValue("mov_isen", item.mov_isen);
                    command.Parameters.AddWithValue("mov_outra", item.mov_outra);
                    command.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                    command.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                    command.Parameters.AddWithValue("mov_basei", item.mov_basei);
                    command.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                    command.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                    command.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                    command.Parameters.AddWithValue("mov_contab", item.mov_contab);
                    command.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                    command.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                    command.Parameters.AddWithValue("mov_desc", item.mov_desc);
                    command.Parameters.AddWithValue("est_unid", item.est_unid);
                    command.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                    command.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                    command.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                    command.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                    command.Parameters.AddWithValue("mov_irret", item.mov_irret);
                    command.Parameters.AddWithValue("mov_strib", item.mov_strib);
                    command.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                    command.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                    command.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                    command.Parameters.AddWithValue("mov_conta", item.mov_conta);
                    command.Parameters.AddWithValue("mov_venda", item.mov_venda);
                    command.Parameters.AddWithValue("mov_receit", item.mov_receit);
                    command.Parameters.AddWithValue("mov_conven", item.mov_conven);
                    command.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                    command.Parameters.AddWithValue("mov_iest", item.mov_iest);
                    command.Parameters.AddWithValue("mov_ende", item.mov_ende);
                    command.Parameters.AddWithValue("mov_cida", item.mov_cida);
                    command.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                    command.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                    command.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                    command.Parameters.AddWithValue("mov_dthora", item.mov_dthora);
                    command.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                    command.Parameters.AddWithValue("mov_bico", item.mov_bico);
                    command.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                    command.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                    // DateTime.Now keeps the time of day, whereas baixaPedido and
                    // alteraMovimentacao use DateTime.Today.
                    command.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                    command.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                    command.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                    command.Parameters.AddWithValue("mov_trist", item.mov_trist);
                    command.Parameters.AddWithValue("mov_forant", item.mov_forant);
                    command.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                    command.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                    command.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                    command.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                    command.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                    command.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                    command.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                    command.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                    command.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                    command.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                    command.Parameters.AddWithValue("mov_codend", item.mov_codend);
                    command.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                    command.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                    command.Parameters.AddWithValue("mov_origem", item.mov_origem);
                    command.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                    command.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                    command.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                    command.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                    command.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                    command.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                    command.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                    command.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                    command.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                    command.Parameters.AddWithValue("mov_di", item.mov_di);
                    if (item.mov_dtdi == "" || item.mov_dtdi == null) { command.Parameters.AddWithValue("mov_dtdi", DBNull.Value); }
                    else { command.Parameters.AddWithValue("mov_dtdi", item.mov_dtdi); }
                    command.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                    command.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                    if (item.mov_dtdes == "" || item.mov_dtdes == null) { command.Parameters.AddWithValue("mov_dtdes", DBNull.Value); }
                    else { command.Parameters.AddWithValue("mov_dtdes", item.mov_dtdes); }
                    command.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                    command.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                    command.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                    command.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                    command.Parameters.AddWithValue("mov_ean", item.mov_ean);
                    command.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                    command.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                    command.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                    command.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                    command.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                    command.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                    command.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                    command.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                    command.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                    command.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                    command.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                    command.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                    command.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                    command.Parameters.AddWithValue("mov_especi", item.mov_especi);
                    command.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                    command.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                    command.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                    command.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                    command.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                    command.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                    command.Parameters.AddWithValue("mov_xped", item.mov_xped);
                    command.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                    command.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                    command.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                    command.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                    command.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                    command.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                    command.Parameters.AddWithValue("mov_ctrreg", item.mov_ctrreg);
                    command.Parameters.AddWithValue("mov_medic", item.mov_medic);
                    command.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                    command.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                    command.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                    command.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                    command.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                    command.Parameters.AddWithValue("mov_condic", item.mov_condic);
                    // A zero mov_nfid leaves the row unlinked from any invoice; otherwise the
                    // item's own invoice id is stored.
                    if (item.mov_nfid == 0) { command.Parameters.AddWithValue("mov_nfid", DBNull.Value); }
                    else { command.Parameters.AddWithValue("mov_nfid", item.mov_nfid); }
                    command.Parameters.AddWithValue("mov_paricm", item.mov_paricm);
                    // ExecuteScalar runs the insert and discards any result. One failing item
                    // stops the loop, and the catch rolls back every earlier insert of this call.
                    command.ExecuteScalar();
                }

                // The extra statement reuses the command variable and runs on the same transaction
                // after all inserts.
                if (sql != "")
                {
                    command = new NpgsqlCommand(sql, Conn, mytrans);
                    command.ExecuteScalar();
                }

                mytrans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return "NÃO FOI POSSÍVEL CADASTRAR OS ITENS DA NF, ERRO: " + ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns the next mov_lcto as the highest stored value plus one: 42 when the highest is
        /// 41, and 1 when movest is empty. It returns 0 when the highest value is null or on
        /// failure, so 0 means no number could be obtained.
        /// </summary>
        public static int buscaLcto(String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // Descending order with LIMIT 1 returns the single highest mov_lcto. PostgreSQL
                // sorts nulls first in descending order, so a null mov_lcto, if present, would be
                // the row returned.
                NpgsqlCommand Comm = new NpgsqlCommand("SELECT mov_lcto FROM movest ORDER BY mov_lcto DESC LIMIT 1", Conn);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The + 1 belongs to the non-null branch of the conditional, so a null
                        // gives 0, not 1.
                        return dr["mov_lcto"] is System.DBNull ? 0 : Convert.ToInt32(dr["mov_lcto"]) + 1;
                    }
                    // Reached only if a row is reported but cannot be read, and gives the same 0
                    // as a failure.
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// For each unpaid entry of objListDuprec (empty dup_pgto), fetches the movest rows whose
        /// party, mov_dupl, document number and date match that entry. It returns those rows with
        /// dup_valor copied from the entry. If any of these lookups finds no row, the whole result
        /// is null, the same as on failure.
        /// </summary>
        public static List<CL_Movest> demonstrativo(List<CL_Duprec> objListDuprec, String con)
        {
            try
            {
                List<CL_Movest> objList = new List<CL_Movest>();
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);
                // Code of the last entry looked up. Because it starts at 0, an entry with dup_cod
                // 0 is never looked up.
                Int64 dupcod = 0; 

                foreach (CL_Duprec item in objListDuprec)
                {
                    // An entry is queried only when its dup_cod differs from the last one looked
                    // up, so repeated codes are skipped only when they follow each other. A code
                    // seen earlier but separated by another code is queried again.
                    if (dupcod != item.dup_cod && item.dup_pgto == "")
                    {
                        dupcod = item.dup_cod;
                        NpgsqlCommand Comm = new NpgsqlCommand("SELECT * FROM movest WHERE mov_fornec=@p_clicod AND mov_dupl=@dup_cod AND mov_nfisc=@dup_nota AND mov_data=@dup_emis", Conn);
                        Comm.Parameters.AddWithValue("p_clicod", item.dup_codcli);
                        Comm.Parameters.AddWithValue("dup_cod", item.dup_cod);
                        Comm.Parameters.AddWithValue("dup_nota", item.dup_nota);
                        Comm.Parameters.AddWithValue("dup_emis", item.dup_emis);

                        // The connection is opened on the first lookup and reused for the rest.
                        // Each reader is closed before the next command runs on it.
                        if (Conn.State == ConnectionState.Closed) { Conn.Open(); }
                        NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Each movement row gets the dup_valor of the entry that found it,
                                // so every item shows the value of its entry alongside it.
                                objList.Add(new CL_Movest(dr) { dup_valor = item.dup_valor });
                            }
                            dr.Close();
                        } else
                        {
                            // One lookup without rows discards everything gathered so far and
                            // returns null.
                            return null;
                        }
                    }
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns every movest row selected by SELECT * FROM movest followed by condicao, mapped
        /// through the reader constructor. condicao is appended exactly as given, so it must be
        /// empty or a complete clause such as a WHERE and ORDER BY text. Returns null on failure.
        /// </summary>
        public static List<CL_Movest> buscaMovest(String condicao, String con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand Comm = new NpgsqlCommand("SELECT * FROM movest " + condicao, Conn);

                List<CL_Movest> objList = new List<CL_Movest>();
                Conn.Open();
                NpgsqlDataReader dr = Comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objList.Add(new CL_Movest(dr));
                    }
                    dr.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

        /// <summary>
        /// Inserts every item as a movest row linked to invoice nfID, with mov_movdig set to the
        /// current date and time, in one transaction committed only if all inserts succeed. Unlike
        /// the other inserts it runs no extra statement. Returns OK or, after rollback and logging,
        /// the NÃO FOI POSSÍVEL message with the exception text. It is internal, so only code in
        /// the same assembly can call it.
        /// </summary>
        internal static string gravaNF(List<CL_Movest> objListMovest, int nfID, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            NpgsqlTransaction mytrans;
            mytrans = Conn.BeginTransaction();

            try
            {
                foreach (CL_Movest item in objListMovest)
                {
                    // The command is built on the connection without a transaction. The
                    // transaction is attached below, before execution.
                    NpgsqlCommand Comm = new NpgsqlCommand("INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, mov_paricm) VALUES(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome,@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, @mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, @mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, @mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, @mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, @mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, @mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, @mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, @mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, @mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_paricm)", Conn);
                    Comm.Parameters.AddWithValue("mov_data", item.mov_data);
                    Comm.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                    Comm.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                    Comm.Parameters.AddWithValue("mov_valor", item.mov_valor);
                    Comm.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                    Comm.Parameters.AddWithValue("est_cod", item.est_cod);
                    Comm.Parameters.AddWithValue("est_codant", item.est_codant);
                    Comm.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                    Comm.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                    Comm.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                    Comm.Parameters.AddWithValue("est_nome", item.est_nome);
                    Comm.Parameters.AddWithValue("est_nome2", item.est_nome2);
                    Comm.Parameters.AddWithValue("est_nome3", item.est_nome3);
                    Comm.Parameters.AddWithValue("est_nome4", item.est_nome4);
                    Comm.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                    // mov_fornec is sent as stored, including 0, while mov_vend turns 0 into a
                    // null parameter.
                    Comm.Parameters.AddWithValue("mov_fornec", item.mov_fornec);
                    Comm.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                    Comm.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                    Comm.Parameters.AddWithValue("mov_serie", item.mov_serie);
                    Comm.Parameters.AddWithValue("mov_vend", (item.mov_vend == 0 ? null : item.mov_vend.ToString()));
                    Comm.Parameters.AddWithValue("mov_comis", item.mov_comis);
                    Comm.Parameters.AddWithValue("mov_frete", item.mov_frete);
                    Comm.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                    Comm.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                    Comm.Parameters.AddWithValue("mov_diver", item.mov_diver);
                    Comm.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                    Comm.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                    Comm.Parameters.AddWithValue("mov_base", item.mov_base);
                    Comm.Parameters.AddWithValue("mov_imp", item.mov_imp);
                    Comm.Parameters.AddWithValue("mov_isen", item.mov_isen);
                    Comm.Parameters.AddWithValue("mov_outra", item.mov_outra);
                    Comm.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                    Comm.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                    Comm.Parameters.AddWithValue("mov_basei", item.mov_basei);
                    Comm.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                    Comm.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                    Comm.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                    Comm.Parameters.AddWithValue("mov_contab", item.mov_contab);
                    Comm.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                    Comm.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                    Comm.Parameters.AddWithValue("mov_desc", item.mov_desc);
                    Comm.Parameters.AddWithValue("est_unid", item.est_unid);
                    Comm.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                    Comm.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                    Comm.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                    Comm.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                    Comm.Parameters.AddWithValue("mov_irret", item.mov_irret);
                    Comm.Parameters.AddWithValue("mov_strib", item.mov_strib);
                    Comm.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                    Comm.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                    Comm.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                    Comm.Parameters.AddWithValue("mov_conta", item.mov_conta);
                    Comm.Parameters.AddWithValue("mov_venda", item.mov_venda);
                    Comm.Parameters.AddWithValue("mov_receit", item.mov_receit);
                    Comm.Parameters.AddWithValue("mov_conven", item.mov_conven);
                    Comm.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                    Comm.Parameters.AddWithValue("mov_iest", item.mov_iest);
                    Comm.Parameters.AddWithValue("mov_ende", item.mov_ende);
                    Comm.Parameters.AddWithValue("mov_cida", item.mov_cida);
                    Comm.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                    Comm.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                    Comm.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                    Comm.Parameters.AddWithValue("mov_dthora", item.mov_dthora);
                    Comm.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                    Comm.Parameters.AddWithValue("mov_bico", item.mov_bico);
                    Comm.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                    Comm.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                    Comm.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                    Comm.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                    Comm.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                    Comm.Parameters.AddWithValue("mov_trist", item.mov_trist);
                    Comm.Parameters.AddWithValue("mov_forant", item.mov_forant);
                    Comm.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                    Comm.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                    Comm.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                    Comm.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                    Comm.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                    Comm.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                    Comm.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                    Comm.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                    Comm.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                    Comm.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                    Comm.Parameters.AddWithValue("mov_codend", item.mov_codend);
                    Comm.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                    Comm.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                    Comm.Parameters.AddWithValue("mov_origem", item.mov_origem);
                    Comm.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                    Comm.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                    Comm.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                    Comm.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                    Comm.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                    Comm.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                    Comm.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                    Comm.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                    Comm.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                    Comm.Parameters.AddWithValue("mov_di", item.mov_di);
                    Comm.Parameters.AddWithValue("mov_dtdi", (item.mov_dtdi == "" ? null : item.mov_dtdi));
                    Comm.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                    Comm.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                    Comm.Parameters.AddWithValue("mov_dtdes", (item.mov_dtdes == "" ? null : item.mov_dtdes));
                    Comm.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                    Comm.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                    Comm.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                    Comm.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                    Comm.Parameters.AddWithValue("mov_ean", item.mov_ean);
                    Comm.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                    Comm.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                    Comm.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                    Comm.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                    Comm.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                    Comm.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                    Comm.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                    Comm.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                    Comm.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                    Comm.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                    Comm.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                    Comm.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                    Comm.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                    Comm.Parameters.AddWithValue("mov_especi", item.mov_especi);
                    Comm.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                    Comm.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                    Comm.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                    Comm.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                    Comm.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                    Comm.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                    Comm.Parameters.AddWithValue("mov_xped", item.mov_xped);
                    Comm.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                    Comm.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                    Comm.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                    Comm.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                    Comm.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                    Comm.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                    Comm.Parameters.AddWithValue("mov_ctrreg", item.mov_ctrreg);
                    Comm.Parameters.AddWithValue("mov_medic", item.mov_medic);
                    Comm.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                    Comm.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                    Comm.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                    Comm.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                    Comm.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                    Comm.Parameters.AddWithValue("mov_condic", item.mov_condic);
                    // Every row gets the same nfID, which links all the items to one invoice.
                    Comm.Parameters.AddWithValue("mov_nfid", nfID);
                    Comm.Parameters.AddWithValue("mov_paricm", item.mov_paricm);
                    Comm.Transaction = mytrans;
                    Comm.ExecuteNonQuery();
                }
                mytrans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return "NÃO FOI POSSÍVEL CADASTRAR OS ITENS DA NF, ERRO: " + ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }

    }
}
