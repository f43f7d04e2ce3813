/*
 * Reads and writes card installment records in a PostgreSQL table and keeps the related receivable
 * (duprec) and order-item (movim) rows in step. Every public method takes a connection string,
 * passes it to DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO through Conexao.montaDAO,
 * opens a fresh connection stored in the shared static Conn, and closes it in a finally block.
 * Writing methods run their statements in one transaction and return "OK" or the full exception
 * text after rolling back and logging through DB_Funcoes.gravaErro. Reading methods return null on
 * error, and an empty list or null when no row matches.
 */
using CLASSE;
using Npgsql;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Holds only static members, so its state is Conexao.CONEXAO and Conn, both rewritten at the
    /// start of every call.
    /// </summary>
    public class DB_Cartao : BANCO.Conexao
    {
        #region VARIÁVEIS
        /// <summary>
        /// Replaced by each method before use, so after a call it refers to that call's connection;
        /// the finally blocks test its State before closing it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        #endregion

        #region GRAVA CARTÃO
        /// <summary>
        /// Inserts one row per installment and returns "OK" or the exception text. For example,
        /// c_nparcelas = 3 writes rows with c_parcela 1, 2 and 3 that share c_codigo, c_valorparc
        /// and every other field. If c_nparcelas is 0 or negative the loop does not run, nothing is
        /// inserted and "OK" is still returned.
        /// </summary>
        public static string gravaCartao(CL_Cartao objCartao, string con)
        {            
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Opening the connection and beginning the transaction happen outside the try, so a
            // failure here reaches the caller as an exception rather than as returned text.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction transaction = Conn.BeginTransaction();

            try
            {
                string instrucao = "INSERT INTO cartao (c_nsu, c_autoriza, c_clicod, c_operadora, c_bandeira, c_transac, " +
                    "c_nparcelas, c_codigo, c_parcela, c_pedido, c_valortotal, c_valorparc, c_emis, c_pgto, c_vcto, c_hist, " +
                    "c_obs, c_dalbetor) VALUES(@c_nsu, @c_autoriza, @c_clicod, @c_operadora, @c_bandeira, @c_transac, @c_nparcelas, " +
                    "@c_codigo, @c_parcela, @c_pedido, @c_valortotal, @c_valorparc, @c_emis, @c_pgto, @c_vcto, @c_hist, @c_obs, @c_dalbetor)";

                NpgsqlCommand cmd = null;
                // Each pass builds a new command bound to the same transaction, so all
                // installments are committed together or none are.
                for (int i = 1; i <= objCartao.c_nparcelas; i++)
                {
                    cmd = new NpgsqlCommand(instrucao, Conn, transaction);
                    cmd.Parameters.AddWithValue("c_nsu", objCartao.c_nsu);
                    cmd.Parameters.AddWithValue("c_autoriza", objCartao.c_autoriza);
                    cmd.Parameters.AddWithValue("c_clicod", objCartao.c_clicod);
                    cmd.Parameters.AddWithValue("c_operadora", objCartao.c_operadora);
                    cmd.Parameters.AddWithValue("c_bandeira", objCartao.c_bandeira);
                    cmd.Parameters.AddWithValue("c_transac", objCartao.c_transac);
                    cmd.Parameters.AddWithValue("c_nparcelas", objCartao.c_nparcelas);
                    cmd.Parameters.AddWithValue("c_codigo", objCartao.c_codigo);
                    // The installment number comes from the loop counter; objCartao.c_parcela is
                    // ignored when inserting.
                    cmd.Parameters.AddWithValue("c_parcela", i);
                    cmd.Parameters.AddWithValue("c_pedido", objCartao.c_pedido);
                    cmd.Parameters.AddWithValue("c_valortotal", objCartao.c_valortotal);
                    cmd.Parameters.AddWithValue("c_valorparc", objCartao.c_valorparc);
                    // An unset DateTime (DateTime.MinValue) is stored as NULL. The string test
                    // matches only when the current culture's short date pattern prints MinValue
                    // as 01/01/0001, as dd/MM/yyyy and MM/dd/yyyy do.
                    if (objCartao.c_emis.ToShortDateString() == "01/01/0001")
                    {
                        cmd.Parameters.AddWithValue("c_emis", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("c_emis", objCartao.c_emis);
                    }
                    // c_pgto is text. It becomes NULL when null, "01/01/0001", or blank once
                    // slashes are removed: a masked "  /  /    " reduces to "". Any other text is
                    // parsed with the current culture, and text that does not parse throws, which
                    // rolls the whole insert back.
                    if (objCartao.c_pgto == null || objCartao.c_pgto == "01/01/0001" || objCartao.c_pgto.Replace("/", "").Trim() == "")
                    {
                        cmd.Parameters.AddWithValue("c_pgto", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("c_pgto", Convert.ToDateTime(objCartao.c_pgto));
                    }
                    if (objCartao.c_vcto == null || objCartao.c_vcto == "01/01/0001" || objCartao.c_vcto.Replace("/", "").Trim() == "")
                    {
                        cmd.Parameters.AddWithValue("c_vcto", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("c_vcto", Convert.ToDateTime(objCartao.c_vcto));
                    }
                    cmd.Parameters.AddWithValue("c_hist", objCartao.c_hist);
                    cmd.Parameters.AddWithValue("c_obs", objCartao.c_obs);
                    cmd.Parameters.AddWithValue("c_dalbetor", objCartao.c_dalbetor);
                    // The INSERT is run through ExecuteScalar and its result is discarded.
                    cmd.ExecuteScalar();
                }
                transaction.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // The rollback comes before logging and returning, so no installment from this
                // call stays in the table; callers detect failure by comparing the result with
                // "OK".
                transaction.Rollback();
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
        #endregion
        #region PESQUISA
        /// <summary>
        /// Searches installments by one optional criterion chosen by filtro and orders them by due
        /// date. Codes 1 to 7 each add one condition; 0 or any other number adds none and lists
        /// every row. The result is an empty list when nothing matches and null when the query
        /// fails.
        /// </summary>
        public static List<CL_Cartao> pesquisar(int filtro, string pesquisa, string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The LEFT JOIN keeps cards whose c_clicod has no participant, and their name then
            // reads as an empty string. "c_id > 0" gives every filter a WHERE clause to append to
            // with AND.
            string sql = "SELECT * FROM cartao LEFT JOIN particip ON c_clicod=p_cod WHERE c_id > 0";

            if (filtro != 0)
            {
                if (filtro == 1)
                {
                    sql += " AND c_nsu=@pesquisa";
                }
                else if (filtro == 2)
                {
                    // PostgreSQL LIKE is case-sensitive, so the typed name must match the stored
                    // case.
                    sql += " AND p_nome LIKE @pesquisaLike";
                }
                else if (filtro == 3)
                {
                    sql += " AND c_clicod=@pesquisa";
                }
                else if (filtro == 4)
                {
                    // The total is compared as text, so "150" matches 150.00 and also 1150.50.
                    sql += " AND c_valortotal::text LIKE @pesquisaLike";
                }
                else if (filtro == 5)
                {
                    sql += " AND c_valorparc=@pesquisa";
                }
                else if (filtro == 6)
                {
                    sql += " AND c_emis=@pesquisa";
                }
                else if (filtro == 7)
                {
                    sql += " AND c_pedido=@pesquisa";
                }
            }
            sql += " ORDER BY c_vcto";

            List<CL_Cartao> listaretorno = new List<CL_Cartao>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Both parameters are always bound, whichever filter is chosen, because the SQL text
            // decides which one is used. A search that parses as a long is bound as a number.
            cmd.Parameters.AddWithValue("pesquisa", long.TryParse(pesquisa, out long numero) ? (object)numero : pesquisa);
            // The pattern wraps the search text in % on both sides, so "SILVA" becomes "%SILVA%"
            // and matches it anywhere in the column.
            cmd.Parameters.AddWithValue("pesquisaLike", "%" + pesquisa + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                // With no rows the method returns the still-empty list, so only an exception
                // yields null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The participant name is not read by the CL_Cartao constructor here; it
                        // is copied from the joined p_nome column after construction.
                        listaretorno.Add(new CL_Cartao(dr) { c_clinome = dr["p_nome"].ToString() });
                    }
                    dr.Close();
                    return listaretorno;
                }
                else
                {
                    return listaretorno;
                }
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

        #endregion
        #region LISTA CARTAO
        /// <summary>
        /// Lists installments as pesquisar does, adding three options: modelo "N" keeps only unpaid
        /// rows, vctoI and vctoF bound the due date, and filtro 8 searches the observation text.
        /// Any other modelo leaves paid and unpaid rows together.
        /// </summary>
        public static List<CL_Cartao> listar(DateTime vctoI, DateTime vctoF, string modelo, int filtro, string pesquisa,  string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql = "SELECT * FROM cartao LEFT JOIN particip ON c_clicod=p_cod WHERE c_id > 0";

            // Unpaid means c_pgto is NULL, the value the write methods store for a blank payment
            // date.
            if (modelo == "N") { sql += " AND c_pgto IS NULL"; }

            // Each date bound is added only when it is set, so vctoI = MinValue with vctoF = 31/03
            // applies just the upper limit. Casting c_vcto to date drops its time part, so a due
            // date late on 31/03 still passes c_vcto::date <= 31/03.
            if (vctoI.ToShortDateString() != "01/01/0001") { sql += " AND c_vcto::date >= @vctoI"; }

            if (vctoF.ToShortDateString() != "01/01/0001") { sql += " AND c_vcto::date <= @vctoF"; }

            if (filtro != 0)
            {
                if (filtro == 1)
                {
                    sql += " AND c_nsu=@pesquisa";
                }
                else if (filtro == 2)
                {
                    sql += " AND p_nome LIKE @pesquisaLike";
                }
                else if (filtro == 3)
                {
                    sql += " AND c_clicod=@pesquisa";
                }
                else if (filtro == 4)
                {
                    sql += " AND c_valortotal::text LIKE @pesquisaLike";
                }
                else if (filtro == 5)
                {
                    sql += " AND c_valorparc=@pesquisa";
                }
                else if (filtro == 6)
                {
                    sql += " AND c_emis=@pesquisa";
                }
                else if (filtro == 7)
                {
                    sql += " AND c_pedido=@pesquisa";
                }
                else if (filtro == 8)
                {
                    // Filter 8 exists only in this method; pesquisar has no branch for it.
                    sql += " AND c_obs LIKE @pesquisaLike";
                }               
            }
            sql += " ORDER BY c_vcto";

            List<CL_Cartao> listaretorno = new List<CL_Cartao>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Dates are sent as date values and compared with c_vcto read as a date.
            cmd.Parameters.AddWithValue("vctoI", vctoI);
            cmd.Parameters.AddWithValue("vctoF", vctoF);
            cmd.Parameters.AddWithValue("pesquisa", long.TryParse(pesquisa, out long numero) ? (object)numero : pesquisa);
            cmd.Parameters.AddWithValue("pesquisaLike", "%" + pesquisa + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaretorno.Add(new CL_Cartao(dr) { c_clinome = dr["p_nome"].ToString() });
                    }
                    dr.Close();
                    return listaretorno;
                }
                else
                {
                    return listaretorno;
                }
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
        #endregion
        #region BAIXA CARTÃO
        /// <summary>
        /// Settles the installments marked with c_baixar and posts their value to the matching
        /// receivables, all in one transaction. Unmarked items get no statement. One failing item
        /// rolls back every item in the list, and the method returns "OK" or the exception text.
        /// </summary>
        public static string baixaCartao(List<CL_Cartao> objListCartao, string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = null;
            Conn.Open();
            NpgsqlTransaction transaction = Conn.BeginTransaction();
            try
            {
                //Percorre todos os cartões
                foreach(CL_Cartao objCartao in objListCartao)
                {
                    //Grava o histórico do cartão
                    string sql = "UPDATE cartao SET c_hist=@c_hist, c_pgto=@c_pgto, c_usupgt=@c_usupgt WHERE c_id=@c_id";
                    // The command is built for every item, but parameters are bound and the update
                    // run only for marked ones.
                    cmd = new NpgsqlCommand(sql, Conn, transaction);

                    //Somente se estiver marcado como true    
                    if (objCartao.c_baixar == true)
                    {
                        cmd.Parameters.AddWithValue("c_id", objCartao.c_id);
                        cmd.Parameters.AddWithValue("c_hist", objCartao.c_hist);            
                        // c_pgto must hold text the current culture parses as a date; otherwise
                        // the conversion throws and every update in this call is rolled back.
                        cmd.Parameters.AddWithValue("c_pgto", Convert.ToDateTime(objCartao.c_pgto));
                        cmd.Parameters.AddWithValue("c_usupgt", objCartao.c_usupgt);
                        cmd.ExecuteScalar();

                        //Se for vinculado a uma nota
                        if (objCartao.c_pedido != 0)
                        {
                            //Grava o valor pago no título
                            sql = "UPDATE duprec SET dup_vlpgto=dup_vlpgto + @valor, dup_juros=@juros WHERE dup_pedido=@nota AND dup_codcli=@codcli";

                            // Credit cards post to receivables with dup_stit 5 and every other
                            // c_transac value to dup_stit 6. The match is exact, so "credito" in
                            // lower case goes to 6.
                            if (objCartao.c_transac == "CREDITO")
                            {
                                sql += " AND dup_stit=5";
                            }
                            else
                            {
                                sql += " AND dup_stit=6";
                            }
                            cmd = new NpgsqlCommand(sql, Conn, transaction);
                            cmd.Parameters.AddWithValue("valor", objCartao.c_valorparc);
                            cmd.Parameters.AddWithValue("nota", objCartao.c_pedido);
                            cmd.Parameters.AddWithValue("codcli", objCartao.c_clicod);
                            // dup_juros is overwritten, not added to, and gets the discount with
                            // its sign flipped: c_desc = 2.50 stores -2.50. When several listed
                            // installments share an order, the last one processed sets the value.
                            cmd.Parameters.AddWithValue("juros", objCartao.c_desc * -1);
                            cmd.ExecuteScalar();

                            //Grava a data de pagamento no título quitado
                            sql = "UPDATE duprec SET dup_pgto=@pgto WHERE dup_pedido=@nota AND dup_codcli=@codcli AND dup_vlpgto >= dup_valor";

                            if (objCartao.c_transac == "CREDITO")
                            {
                                sql += " AND dup_stit=5";
                            }
                            else
                            {
                                sql += " AND dup_stit=6";
                            }
                            cmd = new NpgsqlCommand(sql, Conn, transaction);
                            cmd.Parameters.AddWithValue("nota", objCartao.c_pedido);
                            cmd.Parameters.AddWithValue("codcli", objCartao.c_clicod);
                            cmd.Parameters.AddWithValue("pgto", Convert.ToDateTime(objCartao.c_pgto));
                            cmd.ExecuteScalar();
                        }
                    }
                }
                transaction.Commit();
                return "OK";
            }
            catch(Exception ex)
            {
                transaction.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        #endregion
        #region BUSCA CARTAO
        /// <summary>
        /// Returns the single card found by id, NSU or authorisation code, with the participant
        /// name trimmed, or null when none matches or the query fails. The inner JOIN means a card
        /// whose c_clicod has no participant is never found.
        /// </summary>
        public static CL_Cartao buscaCartao(int codigo, string filtro, string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql = "SELECT * FROM cartao JOIN particip ON c_clicod=p_cod";

            // A filtro other than "ID", "NSU" or "AUTO" adds no WHERE clause, and the method
            // returns whichever joined row the server sends first.
            if (filtro == "ID")
            {
                sql += " WHERE c_id=@codigo";
            }
            else if (filtro == "NSU")
            {
                sql += " WHERE c_nsu=@codigo";
            }
            else if (filtro == "AUTO")
            {
                sql += " WHERE c_autoriza=@codigo";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The code is bound as an int in every mode, so NSU and authorisation lookups compare
            // those columns with an integer.
            cmd.Parameters.AddWithValue("codigo", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // Only the first row is read; a code shared by several installments returns
                    // just one of them.
                    if (dr.Read())
                    {
                        return new CL_Cartao(dr) { c_clinome = dr["p_nome"].ToString().Trim() };
                    }
                    else { return null; }
                }
                return null;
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
        #endregion
        #region BUSCA ID
        /// <summary>
        /// Suggests the next card id as the highest c_id plus one: a highest id of 57 gives 58. An
        /// empty table gives 1 and an error gives 0, so callers should treat 0 as a failure.
        /// </summary>
        public static int buscaId(string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT c_id FROM cartao ORDER BY c_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["c_id"]) + 1;
                    }
                    else { return 0; }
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
        #endregion
        #region BUSCA COD
        /// <summary>
        /// Suggests the next installment-group code in the same way as buscaId, using c_codigo,
        /// which gravaCartao writes unchanged to every installment of one card. Highest 12 gives
        /// 13, an empty table gives 1 and an error gives 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT c_codigo FROM cartao ORDER BY c_codigo DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["c_codigo"]) + 1;
                    }
                    else { return 0; }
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
        #endregion
        #region ALTERA CARTÃO
        /// <summary>
        /// Rewrites one installment and sets the order total to its installment value, both in one
        /// transaction. The row is found by c_codigo and c_parcela, so those two must be unchanged
        /// from the stored row. Changing c_nparcelas here only rewrites the column and adds or
        /// removes no installment rows.
        /// </summary>
        public static string alteraCartao(CL_Cartao objCartao, string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction transaction = Conn.BeginTransaction();

            try
            {
                // c_lclvct is written here, although gravaCartao never sets it; the movim update
                // below matches on this value.
                string sql = "UPDATE cartao SET c_nsu=@c_nsu, c_autoriza=@c_autoriza, c_clicod=@c_clicod, c_operadora=@c_operadora, " +
                    "c_bandeira=@c_bandeira, c_transac=@c_transac, c_nparcelas=@c_nparcelas, c_pedido=@c_pedido, c_valortotal=@c_valortotal, " +
                    "c_valorparc=@c_valorparc, c_emis=@c_emis, c_pgto=@c_pgto, c_vcto=@c_vcto, c_hist=@c_hist, c_obs=@c_obs, c_dalbetor=@c_dalbetor, " +
                    "c_lclvct=@c_lclvct WHERE c_codigo=@c_codigo AND c_parcela=@c_parcela";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, transaction);
                cmd.Parameters.AddWithValue("c_id", objCartao.c_id);
                cmd.Parameters.AddWithValue("c_nsu", objCartao.c_nsu);
                cmd.Parameters.AddWithValue("c_autoriza", objCartao.c_autoriza);
                cmd.Parameters.AddWithValue("c_clicod", objCartao.c_clicod);
                cmd.Parameters.AddWithValue("c_operadora", objCartao.c_operadora);
                cmd.Parameters.AddWithValue("c_bandeira", objCartao.c_bandeira);
                cmd.Parameters.AddWithValue("c_transac", objCartao.c_transac);
                cmd.Parameters.AddWithValue("c_nparcelas", objCartao.c_nparcelas);
                cmd.Parameters.AddWithValue("c_codigo", objCartao.c_codigo);
                cmd.Parameters.AddWithValue("c_parcela", objCartao.c_parcela);
                cmd.Parameters.AddWithValue("c_pedido", objCartao.c_pedido);
                cmd.Parameters.AddWithValue("c_valortotal", objCartao.c_valortotal);
                cmd.Parameters.AddWithValue("c_valorparc", objCartao.c_valorparc);
                if (objCartao.c_emis.ToShortDateString() == "01/01/0001")
                {
                    cmd.Parameters.AddWithValue("c_emis", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("c_emis", objCartao.c_emis);
                }
                if (objCartao.c_pgto == null || objCartao.c_pgto == "01/01/0001" || objCartao.c_pgto.Replace("/", "").Trim() == "")
                {
                    cmd.Parameters.AddWithValue("c_pgto", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("c_pgto", Convert.ToDateTime(objCartao.c_pgto));
                }
                if (objCartao.c_vcto == null || objCartao.c_vcto == "01/01/0001" || objCartao.c_vcto.Replace("/", "").Trim() == "")
                {
                    cmd.Parameters.AddWithValue("c_vcto", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("c_vcto", Convert.ToDateTime(objCartao.c_vcto));
                }
                cmd.Parameters.AddWithValue("c_hist", objCartao.c_hist);
                cmd.Parameters.AddWithValue("c_obs", objCartao.c_obs);
                cmd.Parameters.AddWithValue("c_dalbetor", objCartao.c_dalbetor);
                cmd.Parameters.AddWithValue("c_lclvct", objCartao.c_lclvct);
                cmd.ExecuteScalar();

                //Grava o total de cada pedido
                cmd = new NpgsqlCommand("UPDATE movim SET mv_valor=@c_valor WHERE mv_lclvct=@mv_lclvct AND mv_nota=@c_pedido " +
                    "AND mv_serie='PED'", Conn, transaction);
                cmd.Parameters.AddWithValue("c_valor", objCartao.c_valorparc);
                cmd.Parameters.AddWithValue("c_pedido", objCartao.c_pedido);
                cmd.Parameters.AddWithValue("mv_lclvct", objCartao.c_lclvct);
                cmd.ExecuteScalar();

                transaction.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Unlike gravaCartao, this logs before rolling back; either way neither update
                // from this call remains.
                DB_Funcoes.gravaErro(ex.ToString());
                transaction.Rollback();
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
        #endregion
        #region EXCLUI CARTÃO
        /// <summary>
        /// Deletes one installment by c_id and the 'PED' movim rows with its order number and
        /// c_lclvct, in one transaction. Other installments with the same c_codigo stay in the
        /// table. The method returns "OK" or the exception text after rolling back.
        /// </summary>
        public static string excluiCartao(CL_Cartao objCartao, string con)
        {
            //Desmonta a string de conexão
            DB_Funcoes.DesmontaConexao(con);

            //Define a variável de acordo com a central de arquivos
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction transaction = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM cartao WHERE c_id=@c_id", Conn, transaction);
                cmd.Parameters.AddWithValue("c_id", objCartao.c_id);
                cmd.ExecuteScalar();

                //Apaga os itens do pedido
                cmd = new NpgsqlCommand("DELETE FROM movim WHERE mv_lclvct=@mv_lclvct AND mv_nota=@c_ped AND mv_serie='PED'", Conn, transaction);
                cmd.Parameters.AddWithValue("c_ped", objCartao.c_pedido);
                cmd.Parameters.AddWithValue("mv_lclvct", objCartao.c_lclvct);
                cmd.ExecuteScalar();

                transaction.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                transaction.Rollback();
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
        #endregion
    }
}
