/*
 * Builds and reads stock inventory snapshots in the inventar table of a PostgreSQL database.
 * geraInventario totals stock movements per product up to an end date and derives each product's
 * quantity, unit cost and value. It inserts one inventar row per product and reports progress
 * through the WinForms controls it is given. gravaInventario inserts a single prepared row, and
 * listar reads rows back, filtered by group and subgroup ranges and by the sign of the quantity.
 * Every method builds its connection string from con and reuses the shared static Conn. Each
 * method closes Conn in finally before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CLASSE;
using Npgsql;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;



namespace BANCO
{
    /// <summary>
    /// Uses the CONEXAO connection-string field inherited from Conexao; every method overwrites it
    /// before connecting.
    /// </summary>
    public class DB_Inventario : Conexao
    {

    /// <summary>
    /// Replaced by a new connection at the start of every method call, and closed by that call's
    /// finally block.
    /// </summary>
    public static NpgsqlConnection Conn { get; set; }

    /// <summary>
    /// Inserts one inventar row built from the fields of objInventario. Returns "OK" on success, or
    /// logs the exception and returns its text.
    /// </summary>
    public static String gravaInventario(CL_Inventario objInventario, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                var sql = "INSERT INTO inventar (inv_cod, inv_ngrupo, inv_grupo, inv_nsgrup, inv_famil, inv_tpprod," +
                                "inv_nome, inv_cfisc, inv_qtdade, inv_vlrtot, inv_medio, inv_icm, inv_datain, inv_datafn," +
                                "inv_unid, inv_ucusto, inv_tribut, inv_usuar, inv_basest, inv_icmst, inv_st, inv_pcven) " +
                                "VALUES (@inv_cod, @inv_ngrupo, @inv_grupo, @inv_nsgrup, @inv_famil, @inv_tpprod," +
                                "@inv_nome, @inv_cfisc, @inv_qtdade, @inv_vlrtot, @inv_medio, @inv_icm, @inv_datain, @inv_datafn," +
                                "@inv_unid, @inv_ucusto, @inv_tribut, @inv_usuar, @inv_basest, @inv_icmst, @inv_st, @inv_pcven)";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("inv_basest", objInventario.inv_basest);
                cmd.Parameters.AddWithValue("inv_cod", objInventario.inv_cod);
                cmd.Parameters.AddWithValue("inv_ngrupo", objInventario.inv_ngrupo);
                cmd.Parameters.AddWithValue("inv_grupo", objInventario.inv_grupo);
                cmd.Parameters.AddWithValue("inv_nsgrup", objInventario.inv_nsgrup);
                cmd.Parameters.AddWithValue("inv_famil", objInventario.inv_famil);
                cmd.Parameters.AddWithValue("inv_tpprod", objInventario.inv_tpprod);
                cmd.Parameters.AddWithValue("inv_nome", objInventario.inv_nome);
                cmd.Parameters.AddWithValue("inv_cfisc", objInventario.inv_cfisc);
                cmd.Parameters.AddWithValue("inv_qtdade", objInventario.inv_qtdade);
                cmd.Parameters.AddWithValue("inv_vlrtot", objInventario.inv_vlrtot);
                cmd.Parameters.AddWithValue("inv_medio", objInventario.inv_medio);
                cmd.Parameters.AddWithValue("inv_icm", objInventario.inv_icm);
                cmd.Parameters.AddWithValue("inv_datain", objInventario.inv_datain);
                cmd.Parameters.AddWithValue("inv_datafn", objInventario.inv_datafn);
                cmd.Parameters.AddWithValue("inv_unid", objInventario.inv_unid);
                cmd.Parameters.AddWithValue("inv_ucusto", objInventario.inv_ucusto);
                cmd.Parameters.AddWithValue("inv_tribut", objInventario.inv_tribut);
                cmd.Parameters.AddWithValue("inv_usuar", objInventario.inv_usuar);
                cmd.Parameters.AddWithValue("inv_icmst", objInventario.inv_icmst);
                cmd.Parameters.AddWithValue("inv_st", objInventario.inv_st);
                cmd.Parameters.AddWithValue("inv_pcven", objInventario.inv_pcven);

                // All parameters are bound before the connection opens; Open is inside the try, so
                // a connection failure is also logged and returned.
                Conn.Open(); 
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
                {
                    Conn.Close();
                }
            }
        }

    /// <summary>
    /// Sums each product's movements up to datafn and derives its quantity and cost, then inserts
    /// one inventar row per product while updating the progress controls. Returns "OK - " followed
    /// by the total value of positive-quantity products, "OK - 0" when no movements match, or "ERRO
    /// - " followed by the exception text.
    /// </summary>
    public static String geraInventario(int grupoI, int grupoF, int subgrupoI, int subgrupoF, String est_cod,
                            DateTime datain, DateTime datafn, int pcven, TextBox txtcod,
                            ProgressBar pgbValidando, Label lbTotal, String tipoCusto, String con)
        {
        // The try also covers connection setup, so any failure, including in the query or the UI
        // updates, is logged and returned as an "ERRO - " string.
        try {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            //verifica qual o precio venda e grava em variavel
            String campoPreco = "";
            // Both 0 and 1 select est_pcven, while 2, 3 and 4 select the numbered price columns.
            if (pcven != 0)
            {
                if (pcven == 1)
                {
                    campoPreco = "est_pcven";
                }
                else if (pcven == 2)
                {
                    campoPreco = "est_pcven2";
                }
                else if (pcven == 3)
                {
                    campoPreco = "est_pcven3";
                }
                else if (pcven == 4)
                {
                    campoPreco = "est_pcven4";
                }
            }
            else
            {
                campoPreco = "est_pcven";
            }

            // Per product, movements with mov_tipo 1 add to entrada and those with mov_tipo 2 add
            // to saida. mediaEntrada averages mov_vcussd over type-1 movements that also have
            // mov_venda 'S'. COALESCE turns a product with no matching movements into 0. datain
            // does not filter anything here; it is only copied into every row.
            String SQL = "SELECT e.est_cod, e.est_ngrupo, com_nome, e.est_nsgrup, com_famil, e.est_tpprod, e.est_nome, est_cfisc, e.est_unid, est_tribut, " + campoPreco + " AS pcven, " +
                         "est_inicio as inicio, est_medio, est_cusinv," +
                         "COALESCE(SUM(CASE WHEN mov_tipo = 1 AND mov_mvesto = 'S' THEN mov_qtdade END),0) as entrada, " +
                         "COALESCE(AVG(CASE WHEN mov_tipo = 1 AND mov_mvesto = 'S' AND mov_venda = 'S' THEN mov_vcussd END), 0) as mediaEntrada, " +
                         "COALESCE(SUM(CASE WHEN mov_tipo = 2 AND mov_mvesto = 'S' THEN mov_qtdade END), 0) as saida " +
                         "FROM movest m " +
                         "LEFT JOIN est e ON e.est_cod = m.est_cod " +
                         "LEFT JOIN composic ON com_cod = e.est_ngrupo AND com_codf = e.est_nsgrup " +
                         "WHERE mov_data<=@dataF AND e.est_ngrupo>= @grupoI AND e.est_nsgrup>=@subgrupoI " +
                         "AND e.est_ngrupo<=@grupoF AND e.est_nsgrup<=@subgrupoF AND mov_mvesto='S' ";
            // An empty est_cod means every product in the ranges; the est_cod parameter is bound
            // either way.
            if (est_cod != "")
            {
                SQL += " AND e.est_cod=@est_cod ";
            }
            // pcven in the GROUP BY is the output alias of the chosen price column, which
            // PostgreSQL accepts as a grouping key.
            SQL += "GROUP BY e.est_cod, e.est_ngrupo, com_nome, e.est_nsgrup, com_famil, e.est_tpprod, e.est_nome, est_cfisc, e.est_unid, est_tribut, pcven, est_inicio, est_medio, est_cusinv ORDER BY e.est_cod";

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("dataF", datafn);
            cmd.Parameters.AddWithValue("grupoI", grupoI);
            cmd.Parameters.AddWithValue("grupoF", grupoF);
            cmd.Parameters.AddWithValue("subgrupoI", subgrupoI);
            cmd.Parameters.AddWithValue("subgrupoF", subgrupoF);
            cmd.Parameters.AddWithValue("est_cod", est_cod);

            var entradasST = new List<CL_Inventario>();


            NpgsqlDataReader rs;
            double totalGeral = 0;
            Conn.Open();
            rs = cmd.ExecuteReader();
            // With no rows, nothing is inserted, the progress controls are left untouched, and "OK
            // - 0" is returned.
            if (rs.HasRows)
            {
                while (rs.Read())
                {
                    double preco = rs["pcven"] is DBNull ? 0 : Convert.ToDouble(rs["pcven"]);
                    double entrada = rs["entrada"] is DBNull ? 0 : Convert.ToDouble(rs["entrada"]);
                    double saida = rs["saida"] is DBNull ? 0 : Convert.ToDouble(rs["saida"]);
                    double mediaEntrada = rs["mediaEntrada"] is DBNull ? 0 : Convert.ToDouble(rs["mediaEntrada"]);
                    double est_medio = rs["est_medio"] is DBNull ? 0 : Convert.ToDouble(rs["est_medio"]);
                    // A positive est_medio on the product replaces the average computed from the
                    // movements.
                    if (est_medio > 0)
                    {
                        mediaEntrada = est_medio;
                    }
                    // Example: inicio 10, entrada 5.5 and saida 3 give a quantity of 12.5, rounded
                    // to four decimals.
                    double qtdade = Math.Round((rs["inicio"] is DBNull ? 0 : Convert.ToDouble(rs["inicio"])) + entrada - saida, 4);
                    // Continuing the example, a cost of 2.4 gives a TOTAL of 30.00, rounded to two
                    // decimals.
                    double TOTAL = Math.Round(qtdade * mediaEntrada, 2);
                    double est_cusinv = rs["est_cusinv"] is DBNull ? 0 : Convert.ToDouble(rs["est_cusinv"]);
                    // With tipoCusto "F" and a positive est_cusinv, the row's cost and total are
                    // recalculated at that fixed cost before they add to totalGeral.
                    if ((tipoCusto == "F") && est_cusinv > 0)
                    {
                        mediaEntrada = est_cusinv;
                        TOTAL = Math.Round(qtdade * mediaEntrada, 2);
                        
                    }

                    // Only products with a positive quantity add to totalGeral; products with zero
                    // or negative quantities are still inserted below.
                    if (qtdade > 0)
                    {
                        totalGeral = Math.Round(totalGeral + TOTAL, 2);
                    }

                    // ICMS, ST base, last cost and user fields are stored as zero or empty. The
                    // cost stored is whichever of the averaged, est_medio or est_cusinv values was
                    // applied last.
                    entradasST.Add(new CL_Inventario
                    {
                        inv_basest = 0,
                        inv_cfisc = rs["est_cfisc"].ToString().Trim(),
                        inv_cod = rs["est_cod"].ToString().Trim(),
                        inv_datafn = datafn,
                        inv_datain = datain,
                        inv_famil = rs["com_famil"].ToString().Trim(),
                        inv_grupo = rs["com_nome"].ToString().Trim(),
                        inv_icm = 0,
                        inv_icmst = 0,
                        inv_medio = mediaEntrada,
                        inv_ngrupo = (rs["est_ngrupo"] is DBNull) ? 0 : Convert.ToInt32(rs["est_ngrupo"]),
                        inv_nome = rs["est_nome"].ToString().Trim(),
                        inv_nsgrup = (rs["est_nsgrup"] is DBNull) ? 0 : Convert.ToInt32(rs["est_nsgrup"]),
                        inv_pcven = preco,
                        inv_qtdade = qtdade,
                        inv_st = "",
                        inv_tpprod = rs["est_tpprod"].ToString().Trim(),
                        inv_tribut = (rs["est_tribut"] is DBNull) ? 0 : Convert.ToInt32(rs["est_tribut"]),
                        inv_ucusto = 0,
                        inv_unid = rs["est_unid"].ToString().Trim(),
                        inv_usuar = 0,
                        inv_vlrtot = TOTAL
                    });
                }
                // The reader must be closed before the loop runs further commands on the same
                // connection, since Npgsql allows only one open reader per connection.
                rs.Close();

                // The bar's maximum is set to the number of products, so it fills as each row is
                // inserted.
                pgbValidando.Maximum = entradasST.Count;
                pgbValidando.Value = 0;

                SQL = "INSERT INTO inventar (inv_cod, inv_ngrupo, inv_grupo, inv_nsgrup, inv_famil, inv_tpprod," +
                            "inv_nome, inv_cfisc, inv_qtdade, inv_vlrtot, inv_medio, inv_icm, inv_datain, inv_datafn," +
                            "inv_unid, inv_ucusto, inv_tribut, inv_usuar, inv_basest, inv_icmst, inv_st, inv_pcven) " +
                            "VALUES (@inv_cod, @inv_ngrupo, @inv_grupo, @inv_nsgrup, @inv_famil, @inv_tpprod," +
                            "@inv_nome, @inv_cfisc, @inv_qtdade, @inv_vlrtot, @inv_medio, @inv_icm, @inv_datain, @inv_datafn," +
                            "@inv_unid, @inv_ucusto, @inv_tribut, @inv_usuar, @inv_basest, @inv_icmst, @inv_st, @inv_pcven)";

                // Each insert runs on its own, with no transaction; a failure partway through
                // leaves the rows already inserted in place.
                foreach (CL_Inventario item in entradasST)
                {
                    pgbValidando.PerformStep();
                    // Example: a bar value of 25 with 200 products gives 12.50 %.
                    double percent = (pgbValidando.Value * 100) / Convert.ToDouble(entradasST.Count());
                        
                    lbTotal.Text = "Calculando produto " + pgbValidando.Value.ToString() + " de " + entradasST.Count.ToString() + " - " + percent.ToString("N2") + " %";
                    // Each control is repainted explicitly because the loop does not return to the
                    // message loop until every row is inserted.
                    lbTotal.Refresh();
                    txtcod.Text = item.inv_cod + " - " + item.inv_nome;
                    txtcod.Refresh();
                    pgbValidando.Refresh();

                    cmd = new NpgsqlCommand(SQL, Conn);
                    cmd.Parameters.AddWithValue("inv_basest", item.inv_basest);
                    cmd.Parameters.AddWithValue("inv_cod", item.inv_cod);
                    cmd.Parameters.AddWithValue("inv_ngrupo", item.inv_ngrupo);
                    cmd.Parameters.AddWithValue("inv_grupo", item.inv_grupo);
                    cmd.Parameters.AddWithValue("inv_nsgrup", item.inv_nsgrup);
                    cmd.Parameters.AddWithValue("inv_famil", item.inv_famil);
                    cmd.Parameters.AddWithValue("inv_tpprod", item.inv_tpprod);
                    cmd.Parameters.AddWithValue("inv_nome", item.inv_nome);
                    cmd.Parameters.AddWithValue("inv_cfisc", item.inv_cfisc);
                    cmd.Parameters.AddWithValue("inv_qtdade", item.inv_qtdade);
                    cmd.Parameters.AddWithValue("inv_vlrtot", item.inv_vlrtot);
                    cmd.Parameters.AddWithValue("inv_medio", item.inv_medio);
                    cmd.Parameters.AddWithValue("inv_icm", item.inv_icm);
                    cmd.Parameters.AddWithValue("inv_datain", item.inv_datain);
                    cmd.Parameters.AddWithValue("inv_datafn", item.inv_datafn);
                    cmd.Parameters.AddWithValue("inv_unid", item.inv_unid);
                    cmd.Parameters.AddWithValue("inv_ucusto", item.inv_ucusto);
                    cmd.Parameters.AddWithValue("inv_tribut", item.inv_tribut);
                    cmd.Parameters.AddWithValue("inv_usuar", item.inv_usuar);
                    cmd.Parameters.AddWithValue("inv_icmst", item.inv_icmst);
                    cmd.Parameters.AddWithValue("inv_st", item.inv_st);
                    cmd.Parameters.AddWithValue("inv_pcven", item.inv_pcven);
                    cmd.ExecuteScalar();
                }
                // totalGeral is formatted with double.ToString, so its decimal separator follows
                // the current culture.
                return "OK - " + totalGeral.ToString();
            }
            return "OK - 0";
            
        }
        catch (Exception ex)
        {
            DB_Funcoes.gravaErro(ex.ToString());
            return "ERRO - " + ex.ToString();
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
        /// Reads inventar rows joined to composic and filtered by group and subgroup ranges and by
        /// the quantity-sign flags. Returns the rows found, an empty list when none match, or null
        /// after logging an error.
        /// </summary>
        public static List<CL_Inventario> listar(int grupoI, int grupoF, int subgrupoI, int subgrupoF, String zerado, String negativo,  String positivo, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO); 

            // Requiring com_inven='S' on the LEFT JOIN drops every inventar row without a matching
            // composic row whose com_inven is 'S'.
            String SQL = "SELECT * FROM inventar LEFT JOIN composic ON com_cod=inv_ngrupo AND com_codf=inv_nsgrup WHERE inv_id>=0 AND com_inven='S'";
            // A positive grupoI enables both bounds, so grupoF has an effect only when grupoI is
            // above zero; the subgroup bounds follow the same rule.
            if (grupoI > 0)
            {
                SQL += " AND inv_ngrupo>=@grupoi AND inv_ngrupo<=@grupof";
            }
            if (subgrupoI > 0)
            {
                SQL += " AND inv_nsgrup>=@sgrupoi AND inv_nsgrup<=@sgrupof";
            }
            // With positivo "S": zerado "S" with negativo "N" keeps quantities of zero or more,
            // and zerado "S" with any other negativo adds no filter. Zerado not "S" keeps only
            // positive quantities when negativo is "N", and nonzero quantities otherwise. With
            // positivo not "S": zerado "S" keeps zero quantities when negativo is "N", and zero or
            // negative otherwise. Zerado not "S" keeps negative quantities when negativo is "S",
            // and adds no filter otherwise.
            if (positivo == "S")
            {
                if (zerado == "S")
                {
                    if (negativo == "N")
                    {
                        SQL += " AND inv_qtdade >= 0";
                    }
                }
                else
                {
                    if (negativo == "N")
                    {
                        SQL += " AND inv_qtdade > 0";
                    }
                    else 
                    {
                        SQL += " AND (inv_qtdade < 0 OR inv_qtdade > 0)";
                    }
                }
            }
            else 
            {
                if (zerado == "S")
                {
                    if (negativo == "N")
                    {
                        SQL += " AND inv_qtdade = 0";
                    }
                    else
                    {
                        SQL += " AND inv_qtdade <= 0";
                    }
                }
                else
                {
                    if (negativo == "S")
                    {
                        SQL += " AND inv_qtdade < 0";
                    }
                }
            }
            
            
            
            

            var lista = new List<CL_Inventario>();

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // All four range parameters are bound even when the SQL does not reference them.
            cmd.Parameters.AddWithValue("grupoi", grupoI);
            cmd.Parameters.AddWithValue("grupof", grupoF);
            cmd.Parameters.AddWithValue("sgrupoi", subgrupoI);
            cmd.Parameters.AddWithValue("sgrupof", subgrupoF);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader rs;
                rs = cmd.ExecuteReader();
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        // Each row is mapped by the CL_Inventario constructor that reads from the
                        // data reader.
                        lista.Add(new CL_Inventario(rs));
                    }
                    rs.Close();
                    return lista;
                }
                
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Returning null here, rather than an empty list, is how callers can tell a failed
                // query from a query with no matches.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            // Reached when the query returns no rows, so the caller gets the empty list.
            return lista;
        }
    }
}
