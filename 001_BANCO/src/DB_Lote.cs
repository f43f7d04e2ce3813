/*
 * Reads and writes rows of the ctrl_lote table, where each row is one batch movement keyed by
 * l_lcto, and type 1 rows count as entries and type 2 rows as exits in the balance query. Every
 * method follows the same path: it passes con to DB_Funcoes.DesmontaConexao, rebuilds the
 * inherited CONEXAO through Conexao.montaDAO, opens a new connection stored in the shared static
 * Conn, runs one command, and closes Conn in finally. Errors are logged through
 * DB_Funcoes.gravaErro and returned as a value (0, null or the exception text) instead of being
 * thrown, so callers must check every result. Most reads map joined product, group, supplier and
 * unit rows into CL_Lote through its DataReader constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CLASSE;
using Npgsql;


namespace BANCO {
    /// <summary>
    /// This class holds only static methods. Each method overwrites the inherited CONEXAO and Conn
    /// at its start, so those values always belong to the most recent call.
    /// </summary>
    public

    class DB_Lote : Conexao
    {
        /// <summary>
        /// Holds the connection of the last call. Each method assigns a new NpgsqlConnection here
        /// before opening it and closes it in its finally block.
        /// </summary>
        static public NpgsqlConnection Conn { get; set;}


        /// <summary>
        /// Returns the next l_lcto number. That is the highest stored value plus one, 1 when the
        /// table is empty, and 0 on any error. For example, if the largest l_lcto is 57, the query
        /// reads 57 and the method returns 58.
        /// </summary>
        static public Int32 buscaCodigo(String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Descending order with LIMIT 1 reads only the current maximum l_lcto, without
            // scanning the result in code.
            NpgsqlCommand comando = new NpgsqlCommand("SELECT l_lcto FROM ctrl_lote ORDER BY l_lcto DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows)                                                   // Se encontrou o registro
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["l_lcto"]) + 1 ;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // An empty table starts the numbering at 1.
                    return 1;
                }
            }

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                // 0 signals failure and cannot be a valid result, because valid results start at
                // 1.
                return 0;
            }
            finally
            {
                // Close runs only when Open succeeded; if Open threw, the connection is left as it
                // is.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Finds the entry (l_tipo = 1) of product est_cod with the latest l_validade and returns
        /// it with its joined data. It returns null when no entry exists or the query fails.
        /// </summary>
        static public CL_Lote buscaUltimoLote(String est_cod, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOINs keep the lote row even when the matching est, clasite, composic,
            // particip or unmedida row is missing. Those columns are then NULL for CL_Lote(dr) to
            // read.
            NpgsqlCommand comando = new NpgsqlCommand("SELECT * FROM ctrl_lote LEFT JOIN est ON l_estcod=est_cod "+
                                                                                "LEFT JOIN clasite ON est_cfisc=cf_codigo "+
                                                                                "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup "+
                                                                                "LEFT JOIN particip ON l_fornec=p_cod "+
                                                                                "LEFT JOIN unmedida ON est_unid=u_unid WHERE l_lcto>=0 AND l_estcod=@est_cod AND l_tipo=1 ORDER BY l_validade DESC LIMIT 1", Conn);

            // est_cod is sent as a parameter value, not concatenated into the SQL text.
            comando.Parameters.AddWithValue("est_cod", est_cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    if (dr.Read())
                    {
                        // The CL_Lote constructor maps the current row, so it must run after Read
                        // and before the reader is closed.
                        CL_Lote objLote = new CL_Lote(dr);
                        dr.Close();

                        return objLote;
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

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists every movement of product estcod, ordered by date and then type, with optional
        /// filters. A non-empty datai adds the range datai to dataf. A nonzero clicod limits rows
        /// to that supplier, and a non-empty lote to that batch number. It returns an empty list
        /// when nothing matches and null on error.
        /// </summary>
        static public List<CL_Lote> PesquisaLote(String estcod, String datai, String dataf, Int32 clicod, String lote, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            String sql = "SELECT * FROM ctrl_lote LEFT JOIN est ON l_estcod=est_cod " +
                                                                "LEFT JOIN clasite on est_cfisc=cf_codigo " +
                                                                "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                                                                "LEFT JOIN particip ON l_fornec=p_cod " +
                                                                "LEFT JOIN unmedida ON est_unid=u_unid WHERE l_estcod=@estcod";
            // dataf is applied only together with datai, so an empty datai drops both bounds even
            // if dataf is filled. A null datai is not equal to the empty string, so it still adds
            // the range.
            if (datai != "")
            {
                // Both bounds are inclusive: with datai equal to dataf, only rows on that single
                // l_data are returned.
                sql = sql + " and l_data>="+"@datai"+" and l_data<="+"@dataf"+" ";

            }
            // A clicod of 0 means no supplier filter.
            if(clicod != 0)
            {
                sql = sql + " and l_fornec = @clicod";
            }
            // Only the empty string skips the batch-number filter; a null lote still adds it.
            if(lote != "") { 
                sql = sql + " and l_nrlote = @lote ";
            }
            // Ordering by l_data and then l_tipo lists, within one date, type 1 rows before type 2
            // rows.
            sql = sql + " ORDER BY l_data, l_tipo";

            List<CL_Lote> lista = new List<CL_Lote>();
            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
            comando.Parameters.AddWithValue("estcod", estcod);
            comando.Parameters.AddWithValue("datai", datai);
            comando.Parameters.AddWithValue("dataf", dataf);
            comando.Parameters.AddWithValue("clicod", clicod);
            comando.Parameters.AddWithValue("lote", lote);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    // Each row becomes one CL_Lote through the DataReader constructor.
                    while (dr.Read())
                    {
                        lista.Add(new CL_Lote(dr)) ;
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                // A null result marks a failed query, unlike the empty list returned when a search
                // has no matches.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Computes the balance of each batch of product estcod. Rows are grouped by batch number,
        /// product, manufacture date and expiry date. Type 1 quantities are summed as entradas and
        /// type 2 as saidas, and other types count in neither. Because the dates are part of the
        /// group, one batch number stored with two expiry dates gives two list items.
        /// </summary>
        static public List<CL_Lote> buscaSaldoLote(String estcod, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            String sql = "SELECT l_nrlote, l_estcod, l_fabric, l_validade, SUM(CASE WHEN l_tipo = 1 THEN l_qtdade ELSE 0 END) AS entradas, SUM(CASE WHEN l_tipo = 2 THEN l_qtdade ELSE 0 END) AS saidas FROM CTRL_LOTE where l_estcod = @estcod GROUP BY l_nrlote, l_estcod, l_fabric, l_validade ORDER BY l_nrlote, l_estcod ";

            List<CL_Lote> lista = new List<CL_Lote>();
            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
            comando.Parameters.AddWithValue("estcod", estcod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    while (dr.Read())
                    {
                        // This result has only the grouped and summed columns, so the object is
                        // filled field by field instead of through the CL_Lote(dr) constructor.
                        CL_Lote objLote = new CL_Lote();
                        objLote.l_estcod = dr["l_estcod"].ToString().Trim();
                        // A NULL sum becomes 0; SUM returns NULL when every l_qtdade in the group
                        // is NULL.
                        objLote.l_entrada = dr["entradas"] is System.DBNull ? 0 : Convert.ToDouble(dr["entradas"]);
                        objLote.l_saida = dr["saidas"] is System.DBNull ? 0 : Convert.ToDouble(dr["saidas"]);
                        // Example: entries of 10 and 5 and one exit of 4 give entradas 15, saidas
                        // 4 and l_saldo 11. The balance goes negative when exits exceed entries.
                        objLote.l_saldo = (objLote.l_entrada - objLote.l_saida);
                        // A NULL date becomes DateTime.MinValue. "01/01/0001" parses to that value
                        // whether the culture reads the day or the month first.
                        objLote.l_fabric = dr["l_fabric"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_fabric"]);
                        objLote.l_validade = dr["l_validade"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_validade"]);
                        objLote.l_nrlote = dr["l_nrlote"].ToString().Trim();
                        lista.Add(objLote);
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first movement that matches the non-empty filters, or null when none matches
        /// or the query fails. An l_lcto of 0, an empty lote and an empty est_cod each drop their
        /// filter. A lote filter also limits the match to entries (l_tipo = 1).
        /// </summary>
        static public CL_Lote buscaLote(Int32 l_lcto, String lote, String est_cod, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            String sql = "SELECT * FROM ctrl_lote LEFT JOIN est ON l_estcod=est_cod " +
                                                                "LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                                                                "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                                                                "LEFT JOIN particip ON l_fornec=p_cod " +
                                                                "LEFT JOIN unmedida ON est_unid=u_unid WHERE l_lcto>=0";
            // The fixed condition l_lcto>=0 lets each optional filter be appended with AND,
            // whichever of them are present.
            if(l_lcto != 0) { 
                sql = sql + " AND l_lcto=@l_lcto";
            }
            if(lote != "") { 
                sql = sql + " AND l_nrlote=@lote AND l_tipo=1";
            }
            if(est_cod != "") { 
                sql = sql + " AND l_estcod=@est_cod";
            }
            

            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
            comando.Parameters.AddWithValue("l_lcto", l_lcto);
            comando.Parameters.AddWithValue("lote", lote);
            comando.Parameters.AddWithValue("est_cod", est_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    // The query has no ORDER BY, so when several rows match, the database decides
                    // which one is read first.
                    if (dr.Read())
                    {
                        CL_Lote objLote = new CL_Lote(dr);
                        dr.Close();
                        return objLote;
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

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists every movement of product est_cod in the same order as PesquisaLote without
        /// filters. It returns an empty list when there are none and null on error.
        /// </summary>
        static public List<CL_Lote> listar(String est_cod, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            String sql = "SELECT * FROM ctrl_lote LEFT JOIN est ON l_estcod=est_cod " +
                                                                "LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                                                                "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                                                                "LEFT JOIN particip ON l_fornec=p_cod " +
                                                                "LEFT JOIN unmedida ON est_unid=u_unid WHERE l_estcod=@est_cod "+
                                                                "ORDER BY l_data, l_tipo";
            List<CL_Lote> lista = new List<CL_Lote>();
            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
            comando.Parameters.AddWithValue("est_cod", est_cod);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();       // Executa a leitura dos dados no banco.
                if (dr.HasRows) // Se encontrou o registro
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_Lote(dr));
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }

            catch (Exception erro)
            {
                BANCO.DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the movement whose l_lcto equals objLote.l_lcto and returns "OK", or the
        /// exception text on failure. "OK" is also returned when no row has that l_lcto.
        /// </summary>
        static public String excluiLote(CL_Lote objLote, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("DELETE FROM ctrl_lote WHERE l_lcto=@l_lcto", Conn);
                comando.Parameters.AddWithValue("l_lcto", objLote.l_lcto);
                // ExecuteScalar runs the DELETE; its return value is not used.
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                BANCO.DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// Overwrites every listed column of the row whose l_lcto equals objLote.l_lcto with the
        /// object's fields; l_lcto is used only to find the row. It returns "OK", also when no row
        /// matched, or the exception text.
        /// </summary>
        static public String alteraLote(CL_Lote objLote, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("UPDATE ctrl_lote SET l_data=@l_data, l_estcod=@l_estcod, l_nome=@l_nome, l_tipo=@l_tipo, l_qtdade=@l_qtdade, l_fornec=@l_fornec, l_vlrunit=@l_vlrunit, l_vlrtot=@l_vlrtot, l_nrlote=@l_nrlote, l_fabric=@l_fabric, l_validade=@l_validade, l_docum=@l_docum, l_serie=@l_serie, l_moddoc=@l_moddoc, l_dtadoc=@l_dtadoc, l_receita=@l_receita, l_codend=@l_codend WHERE l_lcto=@l_lcto", Conn);
                comando.Parameters.AddWithValue("l_data", objLote.l_data);
                comando.Parameters.AddWithValue("l_estcod", objLote.l_estcod);
                // l_nome comes from the linked product object, so objLote.est must be set. If it
                // is null, the NullReferenceException is caught and its text is returned instead
                // of "OK".
                comando.Parameters.AddWithValue("l_nome", objLote.est.est_nome);
                comando.Parameters.AddWithValue("l_tipo", objLote.l_tipo);
                comando.Parameters.AddWithValue("l_qtdade", objLote.l_qtdade);
                comando.Parameters.AddWithValue("l_fornec", objLote.l_fornec);
                comando.Parameters.AddWithValue("l_vlrunit", objLote.l_vlrunit);
                comando.Parameters.AddWithValue("l_vlrtot", objLote.l_vlrtot);
                comando.Parameters.AddWithValue("l_nrlote", objLote.l_nrlote);
                comando.Parameters.AddWithValue("l_fabric", objLote.l_fabric);
                comando.Parameters.AddWithValue("l_validade", objLote.l_validade);
                comando.Parameters.AddWithValue("l_docum", objLote.l_docum);
                comando.Parameters.AddWithValue("l_serie", objLote.l_serie);
                comando.Parameters.AddWithValue("l_moddoc", objLote.l_moddoc);
                comando.Parameters.AddWithValue("l_dtadoc", objLote.l_dtadoc);
                comando.Parameters.AddWithValue("l_receita", objLote.l_receita);
                comando.Parameters.AddWithValue("l_codend", objLote.l_codend);
                comando.Parameters.AddWithValue("l_lcto", objLote.l_lcto);
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                BANCO.DB_Funcoes.gravaErro(ex.ToString());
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

        /// <summary>
        /// Inserts objLote as a new row and returns "OK" or the exception text. l_lcto is not among
        /// the inserted columns, so objLote.l_lcto is not written, and the number the row receives
        /// is not returned here.
        /// </summary>
        static public String gravaLote(CL_Lote objLote, String con)
        {
            BANCO.DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO ctrl_lote (l_data, l_estcod, l_nome, l_tipo, l_qtdade, l_fornec, l_vlrunit, l_vlrtot, l_nrlote, l_fabric, l_validade, l_docum, l_serie, l_moddoc, l_dtadoc, l_receita, l_codend) VALUES (@l_data, @l_estcod, @l_nome, @l_tipo, @l_qtdade, @l_fornec, @l_vlrunit, @l_vlrtot, @l_nrlote, @l_fabric, @l_validade, @l_docum, @l_serie, @l_moddoc, @l_dtadoc, @l_receita, @l_codend)", Conn);

                comando.Parameters.AddWithValue("l_data", objLote.l_data);
                comando.Parameters.AddWithValue("l_estcod", objLote.l_estcod);
                // As in alteraLote, objLote.est must not be null, or the exception text is
                // returned.
                comando.Parameters.AddWithValue("l_nome", objLote.est.est_nome);
                comando.Parameters.AddWithValue("l_tipo", objLote.l_tipo);
                comando.Parameters.AddWithValue("l_qtdade", objLote.l_qtdade);
                comando.Parameters.AddWithValue("l_fornec", objLote.l_fornec);
                comando.Parameters.AddWithValue("l_vlrunit", objLote.l_vlrunit);
                comando.Parameters.AddWithValue("l_vlrtot", objLote.l_vlrtot);
                comando.Parameters.AddWithValue("l_nrlote", objLote.l_nrlote);
                comando.Parameters.AddWithValue("l_fabric", objLote.l_fabric);
                comando.Parameters.AddWithValue("l_validade", objLote.l_validade);
                comando.Parameters.AddWithValue("l_docum", objLote.l_docum);
                comando.Parameters.AddWithValue("l_serie", objLote.l_serie);
                comando.Parameters.AddWithValue("l_moddoc", objLote.l_moddoc);
                comando.Parameters.AddWithValue("l_dtadoc", objLote.l_dtadoc);
                comando.Parameters.AddWithValue("l_receita", objLote.l_receita);
                comando.Parameters.AddWithValue("l_codend", objLote.l_codend);
                // ExecuteScalar runs the INSERT; a failure such as a constraint error reaches the
                // catch below.
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                BANCO.DB_Funcoes.gravaErro(ex.ToString());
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

    }
}
