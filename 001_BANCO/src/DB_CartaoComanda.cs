/*
 * Reads and writes card records in cartao_comanda and derives card balances from the movement rows
 * in cartao_mov, where type 1 rows add to a balance and type 2 rows subtract from it. Each method
 * follows the same sequence: it passes con to DB_Funcoes.DesmontaConexao, rebuilds the inherited
 * CONEXAO string with montaDAO, replaces the static Conn with a new connection, runs one command
 * and closes Conn in its finally block. Failures are logged through DB_Funcoes.gravaErro. After a
 * failure, list and lookup methods return null, buscaSaldo returns -0.9999 and write methods
 * return the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_CartaoComanda : Conexao
    {
        /// <summary>
        /// Static and shared by every method of the class, so each call stores its newly created
        /// connection here, replacing the previous one, and closes it in its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists the cards with their participant names, sorted by name and then by card number. An
        /// empty pesquisa adds no name filter. Otherwise p_nome must contain the text anywhere,
        /// because the parameter is wrapped in % wildcards; LIKE in PostgreSQL is case-sensitive,
        /// so "ana" matches "mariana" but not "MARIANA". Returns an empty list when nothing matches
        /// and null when the query throws.
        /// </summary>
        public static List<CL_CartaoComanda> listar(string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            // The always-true cm_id>=0 gives the query a base WHERE clause, so the optional filter
            // can be appended with AND.
            SQL = "SELECT * FROM cartao_comanda LEFT JOIN particip ON cm_clicod=p_cod WHERE cm_id>=0";
            if (pesquisa != "") { SQL = SQL + " AND p_nome LIKE @pesquisa"; }
            SQL = SQL + " ORDER BY p_nome, cm_cartao";

            var lstGeral = new List<CL_CartaoComanda> { };
            var cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("pesquisa", "%" + pesquisa + "%");
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The LEFT JOIN leaves p_nome null for a card with no matching
                        // participant. DBNull.ToString yields an empty string, so cm_clinome
                        // becomes "" instead of failing. The name is assigned after the
                        // constructor has read the card columns.
                        var objCL = new CL_CartaoComanda(dr)
                        {
                            cm_clinome = dr["p_nome"].ToString().Trim()
                        };
                        lstGeral.Add(objCL);
                    }
                    dr.Close();
                    return lstGeral;
                }
                else
                {
                    return lstGeral;
                }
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
        /// Builds one entry per card number found in cartao_mov. entrada is the sum of the type 1
        /// values, saida is the sum of the type 2 values, and cm_saldo is their difference rounded
        /// to two places. With zerado "S" every card is returned. With any other value only cards
        /// whose balance is above zero are kept, so zero and negative balances are dropped.
        /// Example: entrada 150.50 and saida 100.25 give 50.25, which is kept either way.
        /// </summary>
        public static List<CL_CartaoComanda> buscaSaldoCartao(string zerado, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            // Rows are grouped by card number together with the joined name and phone. A card that
            // has movements but no cartao_comanda row still appears, with a null name and phone
            // that become empty strings below.
            SQL = "SELECT m_cartao, p_nome, p_fone, SUM(CASE WHEN m_tipo = 1 THEN m_valor END) as entrada," +
                                                "SUM(CASE WHEN m_tipo = 2 THEN m_valor END) as saida FROM cartao_mov" +
                                                " LEFT JOIN cartao_comanda ON cm_cartao=m_cartao" +
                                                " LEFT JOIN particip ON cm_clicod=p_cod GROUP BY m_cartao, p_nome, p_fone ORDER BY m_cartao";

            var lstGeral = new List<CL_CartaoComanda> { };
            var cmd = new NpgsqlCommand(SQL, Conn);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // A card with only one kind of movement has a null sum for the other kind.
                        // These DBNull checks turn it into 0 so the subtraction still works.
                        var entrada = dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                        var saida = dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                        var objGet = new CL_CartaoComanda();
                        objGet.cm_cartao = dr["m_cartao"] is System.DBNull ? 0 : Convert.ToInt32(dr["m_cartao"]);
                        objGet.cm_saldo = Math.Round(entrada - saida, 2);
                        objGet.cm_entrada = entrada;
                        objGet.cm_saida = saida;
                        objGet.cm_clinome = dr["p_nome"].ToString().Trim();
                        objGet.cm_fone = dr["p_fone"].ToString().Trim();
                        if(zerado == "S")
                        {
                            lstGeral.Add(objGet);
                        }
                        else
                        {
                            if(objGet.cm_saldo > 0)
                            {
                                lstGeral.Add(objGet);
                            }
                        }
                        
                    }
                    dr.Close();
                    return lstGeral;
                }
                else
                {
                    return lstGeral;
                }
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
        /// Returns the balance of one card, computed as the type 1 sum minus the type 2 sum and
        /// rounded to two places. When cartao is 0 or negative the card filter is not appended, so
        /// the result covers every movement in the table.
        /// </summary>
        public static double buscaSaldo(int cartao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            SQL = "SELECT SUM(CASE WHEN m_tipo = 1 THEN m_valor END) as entrada," +
                                                "SUM(CASE WHEN m_tipo = 2 THEN m_valor END) as saida FROM cartao_mov WHERE m_id>=0";
            if(cartao > 0)
            {
                SQL = SQL + " AND m_cartao=@cartao";
            }
            var cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("cartao", cartao);
   
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                // An aggregate query without GROUP BY returns exactly one row even when no
                // movement matches. Both sums are then null, and the DBNull checks turn them into
                // 0, so a card with no movements gets a balance of 0.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        var entrada = dr["entrada"] is System.DBNull ? 0 : Convert.ToDouble(dr["entrada"]);
                        var saida = dr["saida"] is System.DBNull ? 0 : Convert.ToDouble(dr["saida"]);
                        return Math.Round(entrada - saida, 2);
                    }
                    else
                    {
                        // The same -0.9999 is returned from the catch block below after the
                        // exception is logged.
                        return -0.9999;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return -0.9999;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Finds one card by any combination of filters. cartao and particip are applied only when
        /// they are above zero. cm_ativo must equal ativo unless ativo is "T", which accepts any
        /// state. Only the first row read is returned, and with no ORDER BY the database decides
        /// which row that is when several match. Returns null when no row matches or the query
        /// throws.
        /// </summary>
        public static CL_CartaoComanda buscaCartao(int cartao, int particip, string ativo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            SQL = "SELECT * FROM cartao_comanda WHERE cm_id>=0";
            if (cartao > 0)
            {
                SQL = SQL + " AND cm_cartao=@cartao";
            }
            if (particip > 0)
            {
                SQL = SQL + " AND cm_clicod=@cm_clicod";
            }            
            // With cartao 0, particip 0 and ativo "T" no filter is added, and the first row of the
            // whole table is returned.
            if(ativo != "T")
            {
                SQL = SQL + " AND cm_ativo=@ativo";
            }
            var cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("cartao", cartao);
            cmd.Parameters.AddWithValue("cm_clicod", particip);
            cmd.Parameters.AddWithValue("ativo", ativo);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_CartaoComanda(dr);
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
        /// Inserts a card row and stamps cm_dtcad with the current local time, whatever date the
        /// object holds. Returns "OK" on success; on failure it logs the full exception text and
        /// returns it.
        /// </summary>
        public static string gravaCartao(CL_CartaoComanda objCartaoComanda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                var cmd = new NpgsqlCommand("INSERT INTO cartao_comanda"
                        + "(cm_cartao, cm_dtcad, cm_clicod, cm_dalbetor, cm_ativo)"
                        + "VALUES (@cm_cartao, @cm_dtcad, @cm_clicod, @cm_dalbetor, @cm_ativo)", Conn);
                cmd.Parameters.AddWithValue("cm_cartao", objCartaoComanda.cm_cartao);
                cmd.Parameters.AddWithValue("cm_dtcad", DateTime.Now);
                cmd.Parameters.AddWithValue("cm_clicod", objCartaoComanda.cm_clicod);                
                cmd.Parameters.AddWithValue("cm_dalbetor", objCartaoComanda.cm_dalbetor);
                cmd.Parameters.AddWithValue("cm_ativo", objCartaoComanda.cm_ativo);
                // ExecuteScalar runs the INSERT, and its result is not used.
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Changes only cm_ativo and matches rows by card number, so every row sharing that
        /// cm_cartao is updated; all other fields of the object are ignored. Returns "OK" even when
        /// no row matches.
        /// </summary>
        public static string alteraCartao(CL_CartaoComanda objCartaoComanda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                var cmd = new NpgsqlCommand("UPDATE cartao_comanda SET cm_ativo=@cm_ativo WHERE cm_cartao=@cartao", Conn);
                cmd.Parameters.AddWithValue("cartao", objCartaoComanda.cm_cartao);
                cmd.Parameters.AddWithValue("cm_ativo", objCartaoComanda.cm_ativo);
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Deletes every cartao_comanda row with the object's card number; this statement leaves
        /// the rows in cartao_mov untouched. Returns "OK" even when nothing was deleted.
        /// </summary>
        public static string excluiCartao(CL_CartaoComanda objCartaoComanda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                var cmd = new NpgsqlCommand("DELETE FROM cartao_comanda WHERE cm_cartao=@cartao", Conn);
                cmd.Parameters.AddWithValue("cartao", objCartaoComanda.cm_cartao);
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
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
