/*
 * Reads and writes cheque records in a PostgreSQL database through Npgsql: a single-cheque lookup,
 * a search, a filtered listing, a receivables report, insert, update and delete, and a settlement
 * that also writes a receipt, ledger entries, receivable movements and credits. Every method takes
 * a connection string and passes it to DB_Funcoes.DesmontaConexao. It then rebuilds
 * Conexao.CONEXAO with Conexao.montaDAO and opens a new connection stored in the shared static
 * Conn. Queries are built by appending AND clauses to a base SELECT and binding named parameters.
 * Reads return data, or null after logging through DB_Funcoes.gravaErro; writes run in one
 * transaction and return a status string beginning with "OK" on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Classe de acesso aos métodos do banco de dados relacionados a CHEQUES
    /// </summary>
    public class DB_Cheque: Conexao
    {
        /// <summary>
        /// Conexão para o cadastro com o banco de dados
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Retorna um cheque específico
        /// </summary>
        /// <param name="cheque">Código do cheque</param>
        /// <param name="bco">Código do banco</param>
        /// <param name="agencia">Código da agência</param>
        /// <param name="conta">Código da conta</param>
        /// <param name="cliente">Código do cliente</param>
        /// <param name="ch_cod">Código interno do cheque</param>
        /// <param name="parcela">Parcela do cheque</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna o cheque caso exita</returns>
        public static CL_Cheque buscaCheque(int cheque, int bco, int agencia, string conta, int cliente, int ch_cod, int parcela, string con)
        {
            // Looks up one cheque. DesmontaConexao runs first and montaDAO second, so the
            // connection string they leave in Conexao.CONEXAO is the one used for the new
            // connection below. Every method in this class repeats this two-step preparation
            // before touching Conn.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            // Conn is static, so each call replaces the single instance shared by the whole class.
            // The finally block closes whatever Conn refers to at that moment, so two calls that
            // overlap in time both work on the most recently assigned connection.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;

                // The LEFT JOIN keeps cheques whose ch_clicod has no matching particip row, and
                // their participant columns come back as DBNull. The ch_cod > 0 condition gives
                // the optional filters below a WHERE clause to append "AND ..." to.
                sql = @"SELECT * FROM cheques LEFT JOIN particip ON ch_clicod=p_cod WHERE ch_cod > 0";

            // Each numeric filter is added only when its argument is positive, so 0 means "do not
            // filter". For example, cheque=1234, bco=1 and all other numbers 0 with an empty conta
            // produce "... WHERE ch_cod > 0 AND ch_cheque=@cheque AND ch_banco=@bco".
            if (cheque > 0)
                sql += @" AND ch_cheque=@cheque";
            if (bco > 0)
                sql += @" AND ch_banco=@bco";
            if (agencia > 0)
                sql += @" AND ch_agencia=@agencia";
            // The account is compared as text and skipped only when it is exactly the empty
            // string. Any other value, including spaces, adds an equality test on ch_conta.
            if (conta != "")
                 sql += @" AND ch_conta=@conta";
            if (cliente > 0)
                sql += @" AND ch_clicod=@cliente";
            if (ch_cod > 0)
                sql += @" AND ch_cod=@ch_cod";
            if (parcela > 0)
                sql += @" AND ch_parcela=@ch_parcela";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All seven values are bound whether or not their clause was added to the SQL, so the
            // parameter list does not have to track which filters are active.
            cmd.Parameters.AddWithValue("cheque", cheque);
            cmd.Parameters.AddWithValue("bco", bco);
            cmd.Parameters.AddWithValue("agencia", agencia);
            cmd.Parameters.AddWithValue("conta", conta);
            cmd.Parameters.AddWithValue("cliente", cliente);
            cmd.Parameters.AddWithValue("ch_cod", ch_cod);
            cmd.Parameters.AddWithValue("ch_parcela", parcela);

            try 
            {
                // Opening the connection is inside the try, so a failure to connect is logged and
                // turns into a null result instead of an exception for the caller.
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Only the first matching row is turned into a CL_Cheque, and any further matches
                // are ignored. A null result means either no row matched or an exception was
                // logged, and the caller cannot tell these two cases apart from the return value.
                if (dr.HasRows == true)
                {
                    if (dr.Read() == true)
                    {
                        return new CL_Cheque(dr);
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch(Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                // The connection is closed here on every path, whether the method returned a
                // cheque, returned null, or failed in the catch block.
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Atualiza os dados de um cheque
        /// </summary>
        /// <param name="objCheque">cheque para alteração</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna o status da gravação</returns>
        public static string alteraCheque(CL_Cheque objCheque, string con)
        {
            // Updates one cheque. Unlike the read methods, Conn.Open and BeginTransaction run
            // before the try, so a connection failure reaches the caller as an exception rather
            // than as a returned string.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();

            NpgsqlTransaction transacao = Conn.BeginTransaction();

            try
            {
                // The SET list leaves out the columns used in either WHERE form, as well as
                // ch_parcela, ch_movdig, ch_pedidos and ch_juros, so an update never rewrites the
                // cheque's identity or these columns.
                string sql_cheque = "UPDATE cheques SET ch_codemit=@ch_codemit, ch_emit=@ch_emit, ch_clicod=@ch_clicod, ch_nota=@ch_nota, ch_emis=@ch_emis, ch_vcto=@ch_vcto, ch_valor=@ch_valor, ch_obs=@ch_obs, ch_info=@ch_info, ch_hist=@ch_hist, ch_dalbetor=@ch_dalbetor, ch_sit=@ch_sit, ch_pgto=@ch_pgto, ch_usupgt=@ch_usupgt, ch_diapgt=@ch_diapgt, ch_lclvct=@ch_lclvct, ch_devol=@ch_devol, ch_dtdevol=@ch_dtdevol, ch_ccusto=@ch_ccusto, ch_tplcto=@ch_tplcto, ch_dtdevol2=@ch_dtdevol2, ch_obsdevol=@ch_obsdevol, ch_obsdevol2=@ch_obsdevol2 WHERE";

                // A nonzero ch_cod updates by internal code. Otherwise the cheque is found by
                // number, bank, branch and account. That second key does not include ch_parcela,
                // so every parcel sharing those four values receives the same new values.
                if (objCheque.ch_cod != 0)
                    sql_cheque += " ch_cod=@ch_cod";
                else
                    sql_cheque += " ch_cheque=@ch_cheque AND ch_banco=@ch_banco AND ch_agencia=@ch_agencia AND ch_conta=@ch_conta";

                NpgsqlCommand cmd = new NpgsqlCommand(sql_cheque, Conn, transacao);

                
                cmd.Parameters.AddWithValue("ch_cod", objCheque.ch_cod);
                cmd.Parameters.AddWithValue("ch_cheque", objCheque.ch_cheque);
                cmd.Parameters.AddWithValue("ch_banco", objCheque.ch_banco);
                cmd.Parameters.AddWithValue("ch_agencia", objCheque.ch_agencia);
                cmd.Parameters.AddWithValue("ch_conta", objCheque.ch_conta);
                cmd.Parameters.AddWithValue("ch_codemit", objCheque.ch_codemit);
                cmd.Parameters.AddWithValue("ch_emit", objCheque.ch_emit);
                cmd.Parameters.AddWithValue("ch_clicod", objCheque.ch_clicod);
                cmd.Parameters.AddWithValue("ch_nota", objCheque.ch_nota);
                cmd.Parameters.AddWithValue("ch_emis", objCheque.ch_emis);
                cmd.Parameters.AddWithValue("ch_vcto", objCheque.ch_vcto);
                cmd.Parameters.AddWithValue("ch_valor", objCheque.ch_valor);
                cmd.Parameters.AddWithValue("ch_obs", objCheque.ch_obs);
                cmd.Parameters.AddWithValue("ch_info", objCheque.ch_info);
                cmd.Parameters.AddWithValue("ch_hist", objCheque.ch_hist);
                cmd.Parameters.AddWithValue("ch_dalbetor", objCheque.ch_dalbetor);
                cmd.Parameters.AddWithValue("ch_sit", objCheque.ch_sit);
                // ch_pgto, ch_dtdevol and ch_dtdevol2 are sent as SQL NULL when their short date
                // text equals "01/01/0001", which is how DateTime's default value prints under the
                // usual culture formats. ch_emis and ch_vcto have no such check and are sent as
                // they are.
                cmd.Parameters.AddWithValue("ch_pgto", objCheque.ch_pgto.ToShortDateString() == "01/01/0001" ? (object)DBNull.Value : objCheque.ch_pgto);
                cmd.Parameters.AddWithValue("ch_usupgt", objCheque.ch_usupgt);
                cmd.Parameters.AddWithValue("ch_diapgt", objCheque.ch_diapgt);
                cmd.Parameters.AddWithValue("ch_lclvct", objCheque.ch_lclvct);
                cmd.Parameters.AddWithValue("ch_devol", objCheque.ch_devol);
                cmd.Parameters.AddWithValue("ch_dtdevol", objCheque.ch_dtdevol.ToShortDateString() == "01/01/0001" ? (object)DBNull.Value : objCheque.ch_dtdevol);
                cmd.Parameters.AddWithValue("ch_ccusto", objCheque.ch_ccusto);
                cmd.Parameters.AddWithValue("ch_tplcto", objCheque.ch_tplcto);
                cmd.Parameters.AddWithValue("ch_dtdevol2", objCheque.ch_dtdevol2.ToShortDateString() == "01/01/0001" ? (object)DBNull.Value : objCheque.ch_dtdevol2);
                cmd.Parameters.AddWithValue("ch_obsdevol", objCheque.ch_obsdevol);
                cmd.Parameters.AddWithValue("ch_obsdevol2", objCheque.ch_obsdevol2);

                // The result of the statement is not read, so "OK" is returned whenever the UPDATE
                // runs without an exception, including when no row matched the key.
                cmd.ExecuteScalar();
                 
               
                transacao.Commit();
                
                return "OK";

            }
            catch (Exception ex)
            {
                
                // The error is logged before the rollback, and the full exception text is returned
                // in place of "OK". Callers therefore detect success by comparing the result with
                // "OK".
                DB_Funcoes.gravaErro(ex.ToString());

                transacao.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Carrega uma lista de belebiveis conforme os parametros.
        /// </summary>
        /// <param name="dataI">Data inicial de pesquisa</param>
        /// <param name="dataF">Data final de pesquisa</param>
        /// <param name="ccentro1">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro2">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro3">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro4">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro5">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro6">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro7">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro8">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro9">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro10">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro11">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro12">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro13">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro14">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="ccentro15">Um dos centros de custo que deseja fazer um filtro</param>
        /// <param name="vend">Código do vendedor</param>
        /// <param name="objListRecebiveis">Lista de recebiveis utilizado como base</param>
        /// <param name="p_codi">Filtro de código de clientes de/ate</param>
        /// <param name="p_codf">Filtro de código de clientes de/ate</param>
        /// <param name="p_representante">Filtro de representante</param>
        /// <param name="con">string de conexão</param>
        /// <returns>Retorna a lista preenchida</returns>
        public static List<CL_RelRecebiveis> recebiveis(DateTime dataI, DateTime dataF, int ccentro1, int ccentro2, int ccentro3, int ccentro4, int ccentro5,
            int ccentro6, int ccentro7, int ccentro8, int ccentro9, int ccentro10, int ccentro11, int ccentro12, int ccentro13, int ccentro14, int ccentro15, int vend, List<CL_RelRecebiveis> objListRecebiveis, 
            int p_codi, int p_codf, int p_representante, string con)
        {
            // Builds the receivables report rows from cheques. The caller's list is filled and
            // returned, so rows appended here come after whatever the list already held.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;

            // Cost-centre and agreement names come from LEFT JOINs: centro_custos on
            // ch_ccusto=c_id and convenio on the participant's p_vend=con_cod. A cheque with no
            // match in either table still appears, with empty names. Here the base condition is
            // ch_cod>=0, unlike the > 0 used by the other queries.
            sql = @"SELECT * FROM cheques LEFT JOIN particip ON ch_clicod=p_cod LEFT JOIN centro_custos ON ch_ccusto=c_id LEFT JOIN convenio ON p_vend = con_cod WHERE ch_cod>=0";

            // Both date bounds filter on the payment date ch_pgto and are skipped when the date
            // prints as "01/01/0001". The check compares short date text, so it follows the
            // current culture's date format. Because the bounds are on ch_pgto, unpaid cheques
            // (NULL ch_pgto) drop out as soon as either bound is set.
            if (dataI.ToShortDateString() != "01/01/0001")
                sql = sql + " AND ch_pgto>=@dataI";
            if (dataF.ToShortDateString() != "01/01/0001")
                sql = sql + " AND ch_pgto<=@dataF";
            // A zero value disables each of these filters. The client range is open-ended on
            // either side. For example, p_codi=100 with p_codf=0 adds only "ch_clicod>=@p_codi",
            // which keeps every client code from 100 upward.
            if (vend != 0)
                sql = sql + " AND p_vend=@p_vend";
            if (p_codi != 0)
                sql = sql + " AND ch_clicod>=@p_codi";
            if (p_codf != 0)
                sql = sql + " AND ch_clicod<=@p_codf";
            if (p_representante != 0)
                sql = sql + " AND p_repres=@p_repres";
            // The OR list covers ccentro1 up to the last nonzero value in an unbroken run starting
            // at ccentro1. For example, ccentro1=3, ccentro2=7, ccentro3=0 and ccentro4=9 give
            // "AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2)", so ccentro4 is ignored. When
            // ccentro1 is 0, no cost-centre filter is added at all.
            if (ccentro1 != 0)
            {
                if (ccentro2 != 0)
                {
                    if (ccentro3 != 0)
                    {
                        if (ccentro4 != 0)
                        {
                            if (ccentro5 != 0)
                            {
                                if (ccentro6 != 0)
                                {
                                    if (ccentro7 != 0)
                                    {
                                        if (ccentro8 != 0)
                                        {
                                            if (ccentro9 != 0)
                                            {
                                                if (ccentro10 != 0)
                                                {
                                                    if (ccentro11 != 0)
                                                    {
                                                        if (ccentro12 != 0)
                                                        {
                                                            if (ccentro13 != 0)
                                                            {
                                                                if (ccentro14 != 0)
                                                                {
                                                                    if (ccentro15 != 0)
                                                                    {
                                                                        sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10 OR ch_ccusto=@ccentro11 OR ch_ccusto=@ccentro12 OR ch_ccusto=@ccentro13 OR ch_ccusto=@ccentro14 OR ch_ccusto=@ccentro15)";
                                                                    }
                                                                    else
                                                                    {
                                                                        sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10 OR ch_ccusto=@ccentro11 OR ch_ccusto=@ccentro12 OR ch_ccusto=@ccentro13 OR ch_ccusto=@ccentro14)";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10 OR ch_ccusto=@ccentro11 OR ch_ccusto=@ccentro12 OR ch_ccusto=@ccentro13)";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10 OR ch_ccusto=@ccentro11 OR ch_ccusto=@ccentro12)";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10 OR ch_ccusto=@ccentro11)";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9 OR ch_ccusto=@ccentro10)";
                                                    }
                                                }
                                                else
                                                {
                                                    sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8 OR ch_ccusto=@ccentro9)";
                                                }
                                            }
                                            else
                                            {
                                                sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7 OR ch_ccusto=@ccentro8)";
                                            }
                                        }
                                        else
                                        {
                                            sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6 OR ch_ccusto=@ccentro7)";
                                        }
                                    }
                                    else
                                    {
                                        sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5 OR ch_ccusto=@ccentro6)";
                                    }
                                }
                                else
                                {
                                    sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4 OR ch_ccusto=@ccentro5)";
                                }
                            }
                            else
                            {
                                sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3 OR ch_ccusto=@ccentro4)";
                            }
                        }
                        else
                        {
                            sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2 OR ch_ccusto=@ccentro3)";
                        }
                    }
                    else
                    {
                        sql = sql + " AND (ch_ccusto=@ccentro1 OR ch_ccusto=@ccentro2)";
                    }
                }
                else
                {
                    sql = sql + " AND ch_ccusto=@ccentro1";
                }
            }
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All 21 filter values are bound regardless of which clauses the SQL actually
            // contains, as in buscaCheque.
            cmd.Parameters.AddWithValue("p_vend", vend);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("p_codi", p_codi);
            cmd.Parameters.AddWithValue("p_codf", p_codf);
            
            cmd.Parameters.AddWithValue("ccentro1", ccentro1);
            cmd.Parameters.AddWithValue("ccentro2", ccentro2);
            cmd.Parameters.AddWithValue("ccentro3", ccentro3);
            cmd.Parameters.AddWithValue("ccentro4", ccentro4);
            cmd.Parameters.AddWithValue("ccentro5", ccentro5);
            cmd.Parameters.AddWithValue("ccentro6", ccentro6);
            cmd.Parameters.AddWithValue("ccentro7", ccentro7);
            cmd.Parameters.AddWithValue("ccentro8", ccentro8);
            cmd.Parameters.AddWithValue("ccentro9", ccentro9);
            cmd.Parameters.AddWithValue("ccentro10", ccentro10);
            cmd.Parameters.AddWithValue("ccentro11", ccentro11);
            cmd.Parameters.AddWithValue("ccentro12", ccentro12);
            cmd.Parameters.AddWithValue("ccentro13", ccentro13);
            cmd.Parameters.AddWithValue("ccentro14", ccentro14);
            cmd.Parameters.AddWithValue("ccentro15", ccentro15);
            cmd.Parameters.AddWithValue("p_repres", p_representante);
            
            try
            {
                
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        // Null numeric columns become 0, and a null ch_pgto becomes DateTime's
                        // default via Convert.ToDateTime("01/01/0001"). Text columns are trimmed.
                        // r_descricao joins emitter, cheque number and ch_pedidos, for example
                        // "Emitente: <ch_emit> - Nº: 1234 - <ch_pedidos>".
                        objListRecebiveis.Add(new CL_RelRecebiveis()
                        {
                            r_ccusto = dr["ch_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["ch_ccusto"]),
                            r_nomeccusto = dr["c_nome"].ToString().Trim(),
                            r_clicod = dr["ch_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["ch_clicod"]),
                            r_clinome = dr["p_nome"].ToString().Trim(),
                            r_data = dr["ch_pgto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["ch_pgto"]),
                            r_descricao = "Emitente: " + dr["ch_emit"].ToString().Trim() + " - Nº: " + dr["ch_cheque"].ToString().Trim() + " - " + dr["ch_pedidos"].ToString().Trim(),
                            r_nomeformapgto = dr["ch_hist"].ToString().Trim(),
                            r_vend = dr["p_vend"] is DBNull ? 0 : Convert.ToInt32(dr["p_vend"]),
                            r_nomevend = dr["con_nome"].ToString().Trim(),
                            r_idchq = dr["ch_cod"] is DBNull ? 0 : Convert.ToInt32(dr["ch_cod"]),
                            r_valor = dr["ch_valor"] is DBNull ? 0 : Convert.ToDouble(dr["ch_valor"]),
                            r_repres = dr["p_repres"] is DBNull ? 0 : Convert.ToInt32(dr["p_repres"])

                        });
                    }
                    dr.Close();
                    // The same list object passed in is returned, both when rows were found and
                    // when none were. On an exception the result is null, even though rows read
                    // before the failure may already have been appended to the caller's list.
                    return objListRecebiveis;
                }
                else
                    return objListRecebiveis;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Retorna uma lista de cheque específicos caso exista
        /// </summary>
        /// <param name="filtro">Tipo de filtro para a pesquisa</param>
        /// <param name="pesquisa">Valor da pesquisa</param>
        /// <param name="con">string de conexão</param>
        /// <returns>Retorna uma Lista de Cheques</returns>
        public static List<CL_Cheque> pesquisar(int filtro, string pesquisa, string con)
        {
            // Searches cheques with one filter chosen by filtro and a single search text. Each
            // matching row is turned into a CL_Cheque.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;

            sql = @"SELECT * FROM cheques LEFT JOIN particip ON ch_clicod=p_cod WHERE ch_cod > 0";


            long numero;

            // An empty search text adds no condition, so every cheque with ch_cod > 0 is returned.
            // A filtro outside 1–6 also adds no condition.
            if (pesquisa != "")
            {
                // Filters 1, 3, 5 and 6 compare a numeric column with pesquisa, bound below as a
                // number when it parses as a long; a non-numeric search makes the query fail and
                // the method returns null.
                if (filtro == 1)
                    sql = sql + " AND ch_cheque=@pesquisa";
                else if (filtro == 2)
                    sql = sql + " AND ch_emit LIKE @pesquisalike";
                else if (filtro == 3)
                    sql = sql + " AND ch_clicod=@pesquisa";
                else if (filtro == 4)
                    sql = sql + " AND p_nome LIKE @pesquisalike";
                else if (filtro == 5)
                    sql = sql + " AND ch_nota=@pesquisa";
                else if (filtro == 6)
                    sql = sql + " AND ch_clicod=@pesquisa AND ch_nota=0";
            }
            List<CL_Cheque> cheques = new List<CL_Cheque>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // When the text parses as a long, the number is bound instead of the text, so "0012"
            // is sent as 12 and compares equal to a stored 12.
            cmd.Parameters.AddWithValue("@pesquisa", long.TryParse(pesquisa, out numero) ? (object)numero : pesquisa);
            // LIKE in PostgreSQL is case-sensitive, and this wraps the text in % to match it
            // anywhere in the column. Any % or _ typed by the user is passed through unescaped and
            // also acts as a wildcard.
            cmd.Parameters.AddWithValue("pesquisalike", "%" + pesquisa + "%");
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // No matching rows gives an empty list, while an exception gives null after
                // logging. Callers can tell these two outcomes apart.
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        cheques.Add(new CL_Cheque(dr));
                    }
                    dr.Close();
                    return cheques;
                }
                else
                    return cheques;
            }
            catch (Exception ex)
            {

                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Cadastra baixa para cheque
        /// </summary>
        /// <param name="objListCheque">Lista de cheque que serão baixados</param>
        /// <param name="objListMovim">Lista de movimento (Pode será o tratamento dos centros de custo)</param>
        /// <param name="objRecibo">Objeto de recibo de duplicatas</param>
        /// <param name="objListMovDuprec">Lista do movimento da duplicata/parcela que será baixada</param>
        /// <param name="objListMovCredito">Lista de crédito disponível</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna o status da gravação</returns>
        public static string baixaCheques(List<CL_Cheque> objListCheque, List<CL_Movim> objListMovim, CL_ReciboDupl objRecibo, List<CL_Movduprec> objListMovDuprec, List<CL_MovCreditos> objListMovCredito, string con)
        {
            // Settles cheques in one transaction. It inserts a receipt, marks each selected cheque
            // with that receipt, appends ledger entries to movim, records receivable movements in
            // movduprec, and optionally adds credits. It commits only after every step succeeds.
            // objListCheque, objListMovim and objListMovDuprec are all iterated and so must not be
            // null; objListMovCredito may be null.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Open and BeginTransaction run outside the try, so a connection failure reaches the
            // caller as an exception instead of a returned error string.
            Conn.Open();

            NpgsqlTransaction transacao = Conn.BeginTransaction();
            
            try
            {
                NpgsqlCommand cmd = null;

                //Gravar Recibo

                cmd = new NpgsqlCommand(@"set datestyle to 'DMY'; INSERT INTO recibo_dupl (r_data, r_cliente, r_vlrtot, r_vlrtit, r_vlrdesc, r_vlrjur, r_hist1, r_hist2, r_hist3, r_tipo, r_cheque) 
                                                                   VALUES (@r_data, @r_cliente, @r_vlrtot, @r_vlrtit, @r_vlrdesc, @r_vlrjur, @r_hist1, @r_hist2, @r_hist3, @r_tipo, @r_cheque) returning r_codigo", Conn, transacao);

                // The command first sets PostgreSQL's datestyle to day/month/year for this session
                // and then inserts the receipt. r_data is converted with Convert.ToDateTime, which
                // uses the current culture when r_data is text.
                cmd.Parameters.AddWithValue("r_data", Convert.ToDateTime(objRecibo.r_data));
                cmd.Parameters.AddWithValue("r_parc", objRecibo.r_parc);
                cmd.Parameters.AddWithValue("r_cliente", objRecibo.r_cliente);
                cmd.Parameters.AddWithValue("r_vlrtot", objRecibo.r_vlrtot);
                cmd.Parameters.AddWithValue("r_vlrtit", objRecibo.r_vlrtit);
                cmd.Parameters.AddWithValue("r_vlrdesc", objRecibo.r_vlrdesc);
                cmd.Parameters.AddWithValue("r_vlrjur", objRecibo.r_vlrjur);
                cmd.Parameters.AddWithValue("r_cheque", objRecibo.r_cheque);
                // Every receipt written here is typed "RECEBER", whatever the r_tipo held by
                // objRecibo.
                cmd.Parameters.AddWithValue("r_tipo", "RECEBER");
                // Each of the three history texts is cut to its first 35 characters; for example,
                // a 50-character r_hist1 keeps characters 0–34. A null history passes through
                // unchanged.
                cmd.Parameters.AddWithValue("r_hist1", objRecibo.r_hist1 != null && objRecibo.r_hist1.Length > 35 ? objRecibo.r_hist1.Substring(0, 35) : objRecibo.r_hist1);
                cmd.Parameters.AddWithValue("r_hist2", objRecibo.r_hist2 != null && objRecibo.r_hist2.Length > 35 ? objRecibo.r_hist2.Substring(0, 35) : objRecibo.r_hist2);
                cmd.Parameters.AddWithValue("r_hist3", objRecibo.r_hist3 != null && objRecibo.r_hist3.Length > 35 ? objRecibo.r_hist3.Substring(0, 35) : objRecibo.r_hist3);

                // RETURNING r_codigo makes the INSERT yield the new receipt number as a row, which
                // is read here through a data reader.
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    if (dr.Read() == true)
                    {
                        // id_recibo links the receipt to the updated cheques (ch_recibo) and to
                        // the movduprec rows (mr_recibo). The reader is closed at once because an
                        // Npgsql connection can run only one open reader at a time, and the next
                        // commands share this connection.
                        int id_recibo = Convert.ToInt32(dr["r_codigo"]);
                        dr.Close();

                        foreach (CL_Cheque item in objListCheque)
                        {
                            // A cheque is matched by number, bank, branch, account and parcel.
                            // Only items with ch_baixar set are written. For the others, the
                            // command is built but never executed, so those rows stay untouched.
                            cmd = new NpgsqlCommand(@"UPDATE cheques SET ch_hist=@ch_hist, ch_pgto=@ch_pgto, ch_usupgt=@ch_usupgt, ch_diapgt=@ch_diapgt, ch_juros=@ch_juros,ch_recibo=@ch_recibo WHERE ch_cheque=@ch_cheque AND ch_banco=@ch_banco AND ch_agencia=@ch_agencia AND ch_conta=@ch_conta AND ch_parcela=@ch_parcela", Conn, transacao);
                            
                            if (item.ch_baixar)
                            {
                                cmd.Parameters.AddWithValue("ch_cheque", item.ch_cheque);
                                cmd.Parameters.AddWithValue("ch_banco", item.ch_banco);
                                cmd.Parameters.AddWithValue("ch_agencia", item.ch_agencia);
                                cmd.Parameters.AddWithValue("ch_conta", item.ch_conta);
                                cmd.Parameters.AddWithValue("ch_hist", item.ch_hist);
                                cmd.Parameters.AddWithValue("ch_pgto", item.ch_pgto);
                                cmd.Parameters.AddWithValue("ch_usupgt", item.ch_usupgt);
                                cmd.Parameters.AddWithValue("ch_diapgt", item.ch_diapgt);
                                cmd.Parameters.AddWithValue("ch_juros", item.ch_juros);
                                cmd.Parameters.AddWithValue("ch_parcela", item.ch_parcela);
                                cmd.Parameters.AddWithValue("ch_recibo", id_recibo);
                                
                                

                                cmd.ExecuteScalar();
                            }
                        }

                        // The ledger block is skipped entirely when the list is empty, so no
                        // numbering query runs in that case.
                        if (objListMovim.Count > 0)
                        {
                            // The next entry number is taken from the highest existing mv_lcto,
                            // read inside the same transaction that performs the inserts.
                            string sql_movim = "SELECT mv_lcto FROM movim ORDER BY mv_lcto DESC limit 1";

                            int contador = 0;

                            cmd = new NpgsqlCommand(sql_movim, Conn, transacao);

                            dr = cmd.ExecuteReader();

                            if (dr.HasRows == true)
                            {
                                if (dr.Read() == true)
                                {
                                    contador = dr["mv_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["mv_lcto"]) + 1;
                                }
                            }
                            else
                            {
                                // An empty movim table starts numbering at 1.
                                contador = 1;
                            }

                            dr.Close();

                            foreach (CL_Movim item in objListMovim)
                            {
                                cmd = new NpgsqlCommand(@"INSERT INTO movim(mv_lcto, mv_data, mv_conta, mv_valor, mv_tipo, mv_indlcto, mv_ccontra, mv_hist1, mv_hist2, mv_hist3, mv_hist4, mv_hist5, mv_hist6, mv_hist7, mv_hist8, mv_hist9, mv_hist10, mv_dpto, mv_altera, 
                                        mv_arquiva, mv_vcto, mv_compl, mv_pedido, mv_cfop, mv_qtdade, mv_unid, mv_codagro, mv_codterc, mv_clasif, mv_frete, mv_aliqicm, mv_aliqipi, mv_tpmov, mv_rpa, mv_importa, 
                                        mv_lclvct, mv_movdig, mv_lcsped, mv_gersped, mv_bsdacon, mv_vlpis, mv_vlcof, mv_cnpj, mv_dacon, mv_nota, mv_serie, mv_emissao, mv_tpnota, mv_emitent, mv_dalbetor, 
                                        mv_usuario, mv_diaalt, mv_clicod, mv_status, mv_bco, mv_ctabco, mv_documento, mv_formapgto, mv_chequecod, mv_duprecid, mv_duppagid, mv_nfid)
                                VALUES(@mv_lcto, @mv_data, @mv_conta, @mv_valor, @mv_tipo, @mv_indlcto, @mv_ccontra, @mv_hist1, @mv_hist2, @mv_hist3, @mv_hist4, @mv_hist5, @mv_hist6, @mv_hist7, @mv_hist8, @mv_hist9, @mv_hist10, @mv_dpto, @mv_altera, 
                                        @mv_arquiva, @mv_vcto, @mv_compl, @mv_pedido, @mv_cfop, @mv_qtdade, @mv_unid, @mv_codagro,  @mv_codterc, @mv_clasif, @mv_frete, @mv_aliqicm, @mv_aliqipi, @mv_tpmov, @mv_rpa, @mv_importa, 
                                        @mv_lclvct, @mv_movdig, @mv_lcsped, @mv_gersped, @mv_bsdacon, @mv_vlpis, @mv_vlcof, @mv_cnpj, @mv_dacon, @mv_nota, @mv_serie, @mv_emissao, @mv_tpnota, @mv_emitent, @mv_dalbetor, 
                                        @mv_usuario, @mv_diaalt, @mv_clicod, @mv_status, @mv_bco, @mv_ctabco, @mv_documento, @mv_formapgto, @mv_chequecod, @mv_duprecid, @mv_duppagid, @mv_nfid)", Conn, transacao);

                                if (item != null)
                                {
                                    // Each entry takes the current counter. For example, if the
                                    // highest existing mv_lcto is 500 and three entries are
                                    // passed, they are stored as 501, 502 and 503.
                                    cmd.Parameters.AddWithValue("mv_lcto", contador);
                                    cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(item.mv_data));
                                    cmd.Parameters.AddWithValue("mv_conta", item.mv_conta);
                                    cmd.Parameters.AddWithValue("mv_valor", item.mv_valor);
                                    cmd.Parameters.AddWithValue("mv_tipo", item.mv_tipo);
                                    cmd.Parameters.AddWithValue("mv_indlcto", item.mv_indlcto);
                                    cmd.Parameters.AddWithValue("mv_ccontra", item.mv_ccontra);
                                    cmd.Parameters.AddWithValue("mv_hist1", item.mv_hist1);
                                    cmd.Parameters.AddWithValue("mv_hist2", item.mv_hist2);
                                    cmd.Parameters.AddWithValue("mv_hist3", item.mv_hist3);
                                    cmd.Parameters.AddWithValue("mv_hist4", item.mv_hist4);
                                    cmd.Parameters.AddWithValue("mv_hist5", item.mv_hist5);
                                    cmd.Parameters.AddWithValue("mv_hist6", item.mv_hist6);
                                    cmd.Parameters.AddWithValue("mv_hist7", item.mv_hist7);
                                    cmd.Parameters.AddWithValue("mv_hist8", item.mv_hist8);
                                    cmd.Parameters.AddWithValue("mv_hist9", item.mv_hist9);
                                    cmd.Parameters.AddWithValue("mv_hist10", item.mv_hist10);
                                    cmd.Parameters.AddWithValue("mv_dpto", item.mv_dpto);
                                    cmd.Parameters.AddWithValue("mv_altera", item.mv_altera);
                                    cmd.Parameters.AddWithValue("mv_arquiva", item.mv_arquiva);
                                    // A due date that prints as "01/01/0001" is replaced by the
                                    // entry's own date, so mv_vcto is always written with a date.
                                    cmd.Parameters.AddWithValue("mv_vcto", item.mv_vcto.ToShortDateString() == "01/01/0001" ? Convert.ToDateTime(item.mv_data) : item.mv_vcto);
                                    cmd.Parameters.AddWithValue("mv_compl", item.mv_compl);
                                    cmd.Parameters.AddWithValue("mv_pedido", item.mv_pedido);
                                    cmd.Parameters.AddWithValue("mv_cfop", item.mv_cfop);
                                    cmd.Parameters.AddWithValue("mv_qtdade", item.mv_qtdade);
                                    cmd.Parameters.AddWithValue("mv_unid", item.mv_unid);
                                    cmd.Parameters.AddWithValue("mv_codagro", item.mv_codagro);
                                    cmd.Parameters.AddWithValue("mv_codterc", item.mv_codterc);
                                    cmd.Parameters.AddWithValue("mv_clasif", item.mv_clasif);
                                    cmd.Parameters.AddWithValue("mv_frete", item.mv_frete);
                                    cmd.Parameters.AddWithValue("mv_aliqicm", item.mv_aliqicm);
                                    cmd.Parameters.AddWithValue("mv_aliqipi", item.mv_aliqipi);
                                    cmd.Parameters.AddWithValue("mv_tpmov", item.mv_tpmov);
                                    cmd.Parameters.AddWithValue("mv_rpa", item.mv_rpa);
                                    cmd.Parameters.AddWithValue("mv_importa", item.mv_importa);
                                    cmd.Parameters.AddWithValue("mv_lclvct", item.mv_lclvct);
                                    cmd.Parameters.AddWithValue("mv_movdig", item.mv_movdig);
                                    cmd.Parameters.AddWithValue("mv_lcsped", item.mv_lcsped);
                                    cmd.Parameters.AddWithValue("mv_gersped", item.mv_gersped);
                                    cmd.Parameters.AddWithValue("mv_bsdacon", item.mv_bsdacon);
                                    cmd.Parameters.AddWithValue("mv_vlpis", item.mv_vlpis);
                                    cmd.Parameters.AddWithValue("mv_vlcof", item.mv_vlcof);
                                    cmd.Parameters.AddWithValue("mv_cnpj", item.mv_cnpj);
                                    cmd.Parameters.AddWithValue("mv_dacon", item.mv_dacon);
                                    cmd.Parameters.AddWithValue("mv_nota", item.mv_nota);
                                    cmd.Parameters.AddWithValue("mv_serie", item.mv_serie);
                                    cmd.Parameters.AddWithValue("mv_emissao", item.mv_emissao);
                                    cmd.Parameters.AddWithValue("mv_tpnota", item.mv_tpnota);
                                    cmd.Parameters.AddWithValue("mv_emitent", item.mv_emitent);
                                    cmd.Parameters.AddWithValue("mv_dalbetor", item.mv_dalbetor);
                                    cmd.Parameters.AddWithValue("mv_usuario", item.mv_usuario);
                                    // mv_diaalt is always written as NULL on insert, whatever
                                    // value the item carries.
                                    cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value);
                                    cmd.Parameters.AddWithValue("mv_clicod", item.mv_clicod);
                                    cmd.Parameters.AddWithValue("mv_status", item.mv_status);
                                    // A bank code of "" or "0" is stored as NULL instead of as
                                    // text.
                                    if (item.mv_bco == "" || item.mv_bco == "0")
                                        cmd.Parameters.AddWithValue("mv_bco", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("mv_bco", item.mv_bco);
                                    cmd.Parameters.AddWithValue("mv_ctabco", item.mv_ctabco);
                                    cmd.Parameters.AddWithValue("mv_documento", item.mv_documento);
                                    cmd.Parameters.AddWithValue("mv_formapgto", item.mv_formapgto);
                                    // A zero in any of these four reference codes (cheque,
                                    // receivable, payable, invoice) is stored as NULL, so zero
                                    // never reaches those columns.
                                    if (item.mv_chequecod == 0)
                                        cmd.Parameters.AddWithValue("mv_chequecod", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("mv_chequecod", item.mv_chequecod);
                                    if (item.mv_duprecid == 0)
                                        cmd.Parameters.AddWithValue("mv_duprecid", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("mv_duprecid", item.mv_duprecid);
                                    if (item.mv_duppagid == 0)
                                        cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("mv_duppagid", item.mv_duppagid);
                                    if (item.mv_nfid == 0)
                                        cmd.Parameters.AddWithValue("mv_nfid", DBNull.Value);
                                    else
                                        cmd.Parameters.AddWithValue("mv_nfid", item.mv_nfid);

                                    cmd.ExecuteScalar();

                                    // The counter advances only after a successful insert. Null
                                    // items in the list are skipped and do not consume a number.
                                    contador++;
                                }
                            }
                        }

                        // One movduprec row is written per item, each tied to the new receipt
                        // through mr_recibo. Its mr_movdig is stamped with the current time.
                        foreach (CL_Movduprec item in objListMovDuprec)
                        {
                            cmd = new NpgsqlCommand(@"INSERT INTO movduprec (mr_duplic, mr_parc, mr_data, mr_tipo, mr_codcli, mr_cliente, mr_bco, mr_stit, mr_vend, mr_nomeven, mr_comis, mr_valor, mr_hist1, mr_hist2, mr_hist3, mr_acumul, mr_dalbetor, mr_recibo, mr_vlrcomis, mr_movdig) 
                                                                                          VALUES (@mr_duplic, @mr_parc, @mr_data, @mr_tipo, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, @mr_nomeven, @mr_comis, @mr_valor, @mr_hist1, @mr_hist2, @mr_hist3, @mr_acumul, @mr_dalbetor, @mr_recibo, @mr_vlrcomis, @mr_movdig)", Conn, transacao);

                            cmd.Parameters.AddWithValue("mr_duplic", item.mr_duplic);
                            cmd.Parameters.AddWithValue("mr_parc", item.mr_parc);
                            cmd.Parameters.AddWithValue("mr_data", item.mr_data);
                            cmd.Parameters.AddWithValue("mr_tipo", item.mr_tipo);
                            cmd.Parameters.AddWithValue("mr_codcli", item.mr_codcli);
                            // The client name is cut to 60 characters; for example, a 75-character
                            // name keeps its first 60.
                            cmd.Parameters.AddWithValue("mr_cliente", item.mr_cliente != null && item.mr_cliente.Length >= 60 ? item.mr_cliente.Substring(0,60): item.mr_cliente.Substring(0, item.mr_cliente.Length));
                            cmd.Parameters.AddWithValue("mr_bco", item.mr_bco);
                            cmd.Parameters.AddWithValue("mr_stit", item.mr_stit);
                            cmd.Parameters.AddWithValue("mr_vend", item.mr_vend);
                            cmd.Parameters.AddWithValue("mr_nomeven", item.mr_nomeven);
                            cmd.Parameters.AddWithValue("mr_comis", item.mr_comis);
                            cmd.Parameters.AddWithValue("mr_valor", item.mr_valor);
                            // The three histories are cut to 35 characters, as on the receipt.
                            // Here they are read without a null test, so each must be non-null.
                            cmd.Parameters.AddWithValue("mr_hist1", item.mr_hist1.Length > 35 ? item.mr_hist1.Substring(0, 35) : item.mr_hist1);
                            cmd.Parameters.AddWithValue("mr_hist2", item.mr_hist2.Length > 35 ? item.mr_hist2.Substring(0, 35) : item.mr_hist2);
                            cmd.Parameters.AddWithValue("mr_hist3", item.mr_hist3.Length > 35 ? item.mr_hist3.Substring(0, 35) : item.mr_hist3);
                            cmd.Parameters.AddWithValue("mr_acumul", item.mr_acumul);
                            cmd.Parameters.AddWithValue("mr_dalbetor", item.mr_dalbetor);
                            cmd.Parameters.AddWithValue("mr_recibo", id_recibo);
                            cmd.Parameters.AddWithValue("mr_vlrcomis", item.mr_vlrcomis);
                            cmd.Parameters.AddWithValue("mr_movdig", DateTime.Now);

                            cmd.ExecuteScalar();
                        }

                        // Credits are optional; a null list skips this block and no mov_creditos
                        // rows are written.
                        if (objListMovCredito != null)
                        {
                            foreach (CL_MovCreditos item in objListMovCredito)
                            {
                                cmd = new NpgsqlCommand(@"INSERT INTO mov_creditos(cr_data, cr_clicod, cr_tipo, cr_valor, cr_histori, cr_codfil, cr_codint, cr_ctadeb, cr_ctacre, cr_nota, cr_serie, cr_dtmov, cr_tpnota, cr_cfop, cr_pedido, cr_nfid, 
                                                                                                  cr_duprecid, cr_vcto, cr_formapgto, cr_ccusto, cr_pedidos, cr_saldodisp) 
                                                                            VALUES (@cr_data, @cr_clicod, @cr_tipo, @cr_valor, @cr_histori, @cr_codfil, @cr_codint, @cr_ctadeb, @cr_ctacre, @cr_nota, @cr_serie, @cr_dtmov, @cr_tpnota, @cr_cfop, @cr_pedido, @cr_nfid, 
                                                                                                   @cr_duprecid, @cr_vcto, @cr_formapgto, @cr_ccusto, @cr_pedidos, @cr_saldodisp)", Conn, transacao);

                                cmd.Parameters.AddWithValue("cr_data", item.cr_data);
                                cmd.Parameters.AddWithValue("cr_clicod", item.cr_clicod);
                                cmd.Parameters.AddWithValue("cr_tipo", item.cr_tipo);
                                cmd.Parameters.AddWithValue("cr_valor", item.cr_valor);
                                cmd.Parameters.AddWithValue("cr_histori", item.cr_histori);
                                cmd.Parameters.AddWithValue("cr_codfil", item.cr_codfil);
                                cmd.Parameters.AddWithValue("cr_codint", item.cr_codint);
                                cmd.Parameters.AddWithValue("cr_ctadeb", item.cr_ctadeb);
                                cmd.Parameters.AddWithValue("cr_ctacre", item.cr_ctacre);
                                cmd.Parameters.AddWithValue("cr_serie", item.cr_serie);
                                cmd.Parameters.AddWithValue("cr_dtmov", item.cr_dtmov);
                                cmd.Parameters.AddWithValue("cr_tpnota", item.cr_tpnota);
                                cmd.Parameters.AddWithValue("cr_cfop", item.cr_cfop);
                                cmd.Parameters.AddWithValue("cr_nota", item.cr_nota);
                                cmd.Parameters.AddWithValue("cr_pedido", item.cr_pedido);
                                cmd.Parameters.AddWithValue("cr_nfid", item.cr_nfid);
                                cmd.Parameters.AddWithValue("cr_duprecid", item.cr_duprecid);
                                cmd.Parameters.AddWithValue("cr_vcto", item.cr_vcto);
                                cmd.Parameters.AddWithValue("cr_formapgto", item.cr_formapgto);
                                cmd.Parameters.AddWithValue("cr_ccusto", item.cr_ccusto);
                                cmd.Parameters.AddWithValue("cr_pedidos", item.cr_pedidos);

                                // A credit (type "C") with no available balance gets its full
                                // value as balance; for example, cr_valor 150.00 gives
                                // cr_saldodisp 150.00. This assignment also changes the item in
                                // the caller's list.
                                if (item.cr_tipo == "C" && item.cr_saldodisp == 0)
                                {
                                    item.cr_saldodisp = item.cr_valor;
                                }

                                cmd.Parameters.AddWithValue("cr_saldodisp", item.cr_saldodisp);

                                cmd.ExecuteScalar();
                            }
                        }

                        // The single commit makes the receipt, cheque updates, ledger entries,
                        // movements and credits all persist together. A failure at any earlier
                        // step leaves none of them written.
                        transacao.Commit();
                        
                        // On success the receipt number follows "OK - ", for example "OK - 42", so
                        // callers can split it off to get the id.
                        return "OK - " + id_recibo;
                    }
                    else
                    {
                        // These fixed messages cover an INSERT that returned no row. The
                        // transaction is rolled back before returning, so nothing from this call
                        // is kept.
                        transacao.Rollback();
                        
                        return "ERRO LER O NÚMERO DE RECIBO";
                    }
                }
                else
                {
                    transacao.Rollback();
                    
                    return "ERRO GRAVAR O NÚMERO DE RECIBO";
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back all steps, is logged, and is returned as the full
                // exception text.
                transacao.Rollback();
                
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Retorna uma lista de cheque conforme parametros informados
        /// </summary>
        /// <param name="vctoI">Data inicial para filtro</param>
        /// <param name="vctoF">Data final para filtro</param>
        /// <param name="modelo">Tipo do modelo</param>
        /// <param name="filtro">Tipo de filtro</param>
        /// <param name="pesquisa">Valor a ser pesquisado</param>
        /// <param name="devolvido">Se foi devolvido</param>
        /// <param name="tipo">Tipo do cheque</param>
        /// <param name="cgc">Cnpj do cliente</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna lista de cheques</returns>
        public static List<CL_Cheque> listar(DateTime vctoI, DateTime vctoF, string modelo, int filtro, string pesquisa, string devolvido, string tipo, string cgc, string con)
        {
            // Lists cheques by payment state, a date range, one search filter, client CNPJ and
            // returned status. Results are ordered by due date.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;

            sql = @"SELECT * FROM cheques LEFT JOIN particip ON ch_clicod=p_cod WHERE ch_cod > 0";

            // tipo "P" always restricts the list to paid cheques (ch_pgto set). For any other
            // tipo, modelo "N" gives unpaid, modelo "P" gives paid, and any other modelo gives
            // both.
            if (tipo != "P")
            {
                if (modelo == "N")
                    sql = sql + " AND ch_pgto IS NULL";
                else if (modelo == "P")
                    sql = sql + " AND ch_pgto IS NOT NULL";
            }
            else
                sql = sql + " AND ch_pgto IS NOT NULL";

            // @dataa is a placeholder that is never bound as a parameter. It is replaced by a
            // column name just below, so these two clauses must be appended before that
            // replacement runs.
            if (vctoI.ToShortDateString() != "01/01/0001")
                sql = sql + " AND @dataa >= @vctoI";
            if (vctoF.ToShortDateString() != "01/01/0001")
                 sql = sql + " AND @dataa <= @vctoF";

            // modelo "P" compares the range against ch_pgto. Otherwise tipo "E" uses the issue
            // date ch_emis and anything else uses the due date ch_vcto. For example, modelo "N",
            // tipo "E" and vctoI set give "AND ch_pgto IS NULL AND ch_emis >= @vctoI".
            if (modelo != "P")
            {
                if (tipo == "E")
                    sql = sql.Replace("@dataa", "ch_emis");
                else
                    sql = sql.Replace("@dataa", "ch_vcto");
            }
            else
                sql = sql.Replace("@dataa", "ch_pgto");


            long numero;

            if (filtro != 0)
            {
                // For filters 1 and 3, a search that parses as a long is written into the SQL as
                // digits. Other text falls back to the bound parameter, which filter 5 always uses.
                if (filtro == 1)
                    sql = sql + " AND ch_cheque=" + (long.TryParse(pesquisa, out numero) ? numero.ToString() : "@pesquisa");
                else if (filtro == 2)
                    sql = sql + " AND ch_emit LIKE @pesquisalike";
                else if (filtro == 3)
                    sql = sql + " AND ch_clicod=" + (long.TryParse(pesquisa, out numero) ? numero.ToString() : "@pesquisa");
                else if (filtro == 4)
                    sql = sql + " AND p_nome LIKE @pesquisalike";
                else if (filtro == 5)
                    sql = sql + " AND ch_nota=@pesquisa";
                else if (filtro == 6)
                    sql = sql + " AND ch_obs LIKE @pesquisalike";
            }

            // The CNPJ filter is an exact match on the participant's p_cgc and is skipped only for
            // the empty string.
            if (cgc != "")
            {
                sql = sql + " AND p_cgc=@cgc";
            }

            // Only "D" restricts the list to cheques with ch_devol='S'; any other value leaves
            // returned and non-returned cheques together.
            if (devolvido == "D")
                sql = sql + " AND ch_devol='S'";

            // ORDER BY is appended last, after every optional clause, so those clauses stay inside
            // the WHERE.
            sql = sql + " ORDER BY ch_vcto";

            List<CL_Cheque> cheques = new List<CL_Cheque>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("vctoI", vctoI);
            cmd.Parameters.AddWithValue("vctoF", vctoF);
            // The search is bound as a number when it parses as a long, matching the numeric
            // comparison on ch_nota.
            cmd.Parameters.AddWithValue("pesquisa", long.TryParse(pesquisa, out numero) ? (object)numero : pesquisa);
            // Unlike pesquisar, the filter is applied even when pesquisa is empty. With filtro 2,
            // 4 or 6 an empty search becomes LIKE '%%', which matches every non-null value in that
            // column.
            cmd.Parameters.AddWithValue("pesquisalike", "%" + pesquisa + "%");
            cmd.Parameters.AddWithValue("cgc", cgc);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // No match gives an empty list, and an exception gives null after logging.
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        cheques.Add(new CL_Cheque(dr));
                    }
                    dr.Close();
                    return cheques;
                }
                else
                    return cheques;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Cadastra um cheque 
        /// </summary>
        /// <param name="objCheque">Parametro de alimentação de cheque</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna o status da gravação</returns>
        public static string cadastraCheque(CL_Cheque objCheque, string con)
        {
            // Inserts a cheque and its order links in one transaction, and returns "OK" followed
            // by the new internal code.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();

            NpgsqlTransaction transacao = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(@"INSERT INTO cheques (ch_cheque, ch_banco, ch_agencia, ch_conta, ch_codemit, ch_emit, ch_clicod, ch_nota, ch_emis, ch_vcto, ch_valor, ch_obs, ch_info, ch_hist, ch_dalbetor, ch_movdig, ch_sit, ch_devol, ch_dtdevol, ch_ccusto, 
                                                                ch_tplcto,ch_dtdevol2, ch_obsdevol, ch_obsdevol2, ch_pedidos, ch_parcela) 
                                                                VALUES (@ch_cheque, @ch_banco, @ch_agencia, @ch_conta, @ch_codemit, @ch_emit, @ch_clicod, @ch_nota, @ch_emis, @ch_vcto, @ch_valor, @ch_obs, @ch_info, @ch_hist, @ch_dalbetor, @ch_movdig, @ch_sit, @ch_devol, @ch_dtdevol, @ch_ccusto,
                                                                @ch_tplcto,@ch_dtdevol2, @ch_obsdevol, @ch_obsdevol2, @ch_pedidos, @ch_parcela) returning ch_cod", Conn, transacao);
                
                // ch_pgto, ch_usupgt, ch_diapgt, ch_juros and ch_recibo are not among the inserted
                // columns. They are filled later by baixaCheques or alteraCheque.
                cmd.Parameters.AddWithValue("ch_cheque", objCheque.ch_cheque);
                cmd.Parameters.AddWithValue("ch_banco", objCheque.ch_banco);
                cmd.Parameters.AddWithValue("ch_agencia", objCheque.ch_agencia);
                cmd.Parameters.AddWithValue("ch_conta", objCheque.ch_conta);
                cmd.Parameters.AddWithValue("ch_codemit", objCheque.ch_codemit);
                cmd.Parameters.AddWithValue("ch_emit", objCheque.ch_emit);
                cmd.Parameters.AddWithValue("ch_clicod", objCheque.ch_clicod);
                cmd.Parameters.AddWithValue("ch_nota", objCheque.ch_nota);
                cmd.Parameters.AddWithValue("ch_emis", objCheque.ch_emis);
                cmd.Parameters.AddWithValue("ch_vcto", objCheque.ch_vcto);
                cmd.Parameters.AddWithValue("ch_valor", objCheque.ch_valor);
                cmd.Parameters.AddWithValue("ch_obs", objCheque.ch_obs);
                cmd.Parameters.AddWithValue("ch_info", objCheque.ch_info);
                cmd.Parameters.AddWithValue("ch_hist", objCheque.ch_hist);
                cmd.Parameters.AddWithValue("ch_dalbetor", objCheque.ch_dalbetor);
                // ch_movdig records the moment of insertion, taken from the local clock rather
                // than from the cheque object.
                cmd.Parameters.AddWithValue("ch_movdig", DateTime.Now);
                cmd.Parameters.AddWithValue("ch_sit", objCheque.ch_sit);
                cmd.Parameters.AddWithValue("ch_devol", objCheque.ch_devol);
                // Both return dates that print as "01/01/0001" are stored as NULL; otherwise they
                // are stored as dates.
                if (objCheque.ch_dtdevol.ToShortDateString() == "01/01/0001")
                    cmd.Parameters.AddWithValue("ch_dtdevol", DBNull.Value);
                else
                    cmd.Parameters.AddWithValue("ch_dtdevol", Convert.ToDateTime(objCheque.ch_dtdevol));
                cmd.Parameters.AddWithValue("ch_ccusto", objCheque.ch_ccusto);
                cmd.Parameters.AddWithValue("ch_tplcto", objCheque.ch_tplcto);
                if (objCheque.ch_dtdevol2.ToShortDateString() == "01/01/0001")
                    cmd.Parameters.AddWithValue("ch_dtdevol2", DBNull.Value);
                else
                    cmd.Parameters.AddWithValue("ch_dtdevol2", Convert.ToDateTime(objCheque.ch_dtdevol2));
                cmd.Parameters.AddWithValue("ch_obsdevol", objCheque.ch_obsdevol);
                cmd.Parameters.AddWithValue("ch_obsdevol2", objCheque.ch_obsdevol2);
                cmd.Parameters.AddWithValue("ch_pedidos", objCheque.ch_pedidos);
                cmd.Parameters.AddWithValue("ch_parcela", objCheque.ch_parcela);

                // RETURNING ch_cod yields the generated internal code, which becomes cp_cheque for
                // every order link below.
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows == true)
                {
                    if (dr.Read() == true)
                    {
                        int id_cheque = Convert.ToInt32(dr["ch_cod"]);
                        dr.Close();

                        // Each entry in chequepedidos adds one cheques_pedido row linking the new
                        // cheque to an order with its share of the value. The collection must not
                        // be null, since it is iterated directly.
                        foreach (CL_ChequePedido item in objCheque.chequepedidos)
                        {
                            cmd = new NpgsqlCommand(@"INSERT INTO cheques_pedido (cp_cheque, cp_pedido, cp_valor) VALUES (@cp_cheque, @cp_pedido, @cp_valor)", Conn, transacao);

                            cmd.Parameters.AddWithValue("cp_cheque", id_cheque);
                            cmd.Parameters.AddWithValue("cp_pedido", item.cp_pedido);
                            cmd.Parameters.AddWithValue("cp_valor", item.cp_valor);

                            cmd.ExecuteScalar();
                        }
                        transacao.Commit();

                        // There is no separator between "OK" and the code, so a cheque with code
                        // 57 yields "OK57". Callers must strip the first two characters to read
                        // the id.
                        return "OK" + id_cheque.ToString();
                    }
                    else
                        return "Não foi possível retornar o código";
                }
                else
                    return "Não foi possível retornar o código";
            }
            catch (Exception ex)
            {
                // On an exception the cheque insert and any links already written are rolled back,
                // and the exception text is returned.
                transacao.Rollback();
                
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Exclui um cheque e relacionamentos
        /// </summary>
        /// <param name="objCheque">Cheque a ser excluido</param>
        /// <param name="con">string de conexão</param>
        /// <returns>retorna o status da gravação</returns>
        public static string excluiCheque(CL_Cheque objCheque, string con)
        {
            // Deletes one cheque by ch_cod together with the ledger entries and order links that
            // reference it. All three deletes run in one transaction.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();

            NpgsqlTransaction transacao = Conn.BeginTransaction();
            

            try
            {
                // Ledger entries pointing at the cheque through mv_chequecod are removed first,
                // before the cheque row itself.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM movim WHERE mv_chequecod=@ch_cod", Conn, transacao);
                cmd.Parameters.AddWithValue("ch_cod", objCheque.ch_cod);

                cmd.ExecuteScalar();
                
                cmd = new NpgsqlCommand("DELETE FROM cheques WHERE ch_cod=@ch_cod", Conn, transacao);
                cmd.Parameters.AddWithValue("ch_cod", objCheque.ch_cod);

                cmd.ExecuteScalar();

                // The order links are removed by the same ch_cod. Because all three deletes share
                // the transaction, either all of them take effect or none do.
                cmd = new NpgsqlCommand("DELETE FROM cheques_pedido WHERE cp_cheque=@ch_cod", Conn, transacao);
                cmd.Parameters.AddWithValue("ch_cod", objCheque.ch_cod);

                cmd.ExecuteScalar();

                // Commit happens only after all three deletes succeed. Zero matching rows in any
                // table is not treated as an error, so "OK" still follows.
                transacao.Commit();

                return "OK"; 

            }
            catch (Exception ex)
            {
                // The error is logged and the three deletes are rolled back together; the
                // exception text is returned in place of "OK".
                DB_Funcoes.gravaErro(ex.ToString());

                transacao.Rollback();
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        
    }
}
