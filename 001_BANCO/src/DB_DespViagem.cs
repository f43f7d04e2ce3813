/*
 * Reads and writes trip-expense records in PostgreSQL: a header table desp_viagem, holding the
 * advance, running expense total and balance per trip, and its item table despesa_viagem, with a
 * matching movest row removed when an item is deleted. Every method first rebuilds the shared
 * connection string through DB_Funcoes.DesmontaConexao and Conexao.montaDAO, stores a new
 * connection in the static Conn, runs its SQL and closes Conn in finally. Item edits and item
 * deletes adjust the header's d_totdesp and d_saldo inside one transaction, so header totals
 * follow the item rows. Writers return "OK" or the exception text; readers return null or a
 * sentinel number on failure, after logging through DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Derives from Conexao so its static CONEXAO string can be read and overwritten directly;
    /// every member shown here is static.
    /// </summary>
    public class DB_DespViagem : Conexao
    {
        /// <summary>
        /// Shared by all methods: each call replaces it with a new connection and closes it in its
        /// own finally, so it only refers to the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the next free d_lcto, the highest stored value plus one; a top value of 41 gives
        /// 42. An empty table gives 1. PostgreSQL sorts NULLs first under DESC, so a null d_lcto in
        /// any row makes the top row null and the result 0; an error also gives 0, and callers
        /// cannot tell those two cases apart.
        /// </summary>
        public static int buscaLcto(string con)
        {
            try
            {
                // The connection string is rebuilt on every call: DesmontaConexao receives the
                // caller's string, then montaDAO is applied to CONEXAO and its result is stored
                // back and used for the new connection. The same order opens every method below.
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                NpgsqlCommand cmd = new NpgsqlCommand("SELECT d_lcto FROM desp_viagem ORDER BY d_lcto DESC LIMIT 1", Conn);
                List<CL_DespViagem> lstVenda = new List<CL_DespViagem>();
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // HasRows false means the table is empty, the only case that returns 1.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["d_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["d_lcto"]) + 1;
                    }
                    return 0;
                }
                else
                    return 1;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                // Close is only called when the connection reached the open state, so finally also
                // runs cleanly after a failed Open.
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Edits one expense item and moves its amount in the header totals in three steps under
        /// one transaction: subtract the old amount de_vlrant, rewrite the item row, add the new
        /// amount de_valor. With d_adiant 1000, d_totdesp 500, old 100 and new 150, the first
        /// update leaves d_totdesp 400 and the third sets d_totdesp 550 and d_saldo 1000 - (400 +
        /// 150) = 450. Both header updates match every desp_viagem row with that d_viagem.
        /// </summary>
        public static string alteraDespesaViagem(CL_DespesaViagem objDespesaViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Open and BeginTransaction sit outside the try, so a failure here is thrown to the
            // caller instead of being logged and returned as text.
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                // In a PostgreSQL UPDATE every d_totdesp on the right side reads the value from
                // before this statement, so the balance here is computed from the old total minus
                // the old amount.
                NpgsqlCommand cmdA = new NpgsqlCommand("UPDATE desp_viagem SET d_totdesp = d_totdesp - @de_valor, d_saldo = d_adiant + (d_totdesp - @de_valor) WHERE d_viagem=@de_viagem", Conn,trans);
                cmdA.Parameters.AddWithValue("de_viagem", objDespesaViagem.de_viagem);
                cmdA.Parameters.AddWithValue("de_valor", objDespesaViagem.de_vlrant);
                cmdA.ExecuteScalar();

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE despesa_viagem SET de_data=@de_data, de_nota=@de_nota, de_descri=@de_descri, de_valor=@de_valor, de_conta=@de_conta, de_desccta=@de_desccta, de_rembols=@de_rembols, de_litros=@de_litros " +
                                                      "WHERE de_id=@de_id", Conn, trans);
                cmd.Parameters.AddWithValue("de_id", objDespesaViagem.de_id);
                cmd.Parameters.AddWithValue("de_data", objDespesaViagem.de_data);
                cmd.Parameters.AddWithValue("de_nota", objDespesaViagem.de_nota);
                cmd.Parameters.AddWithValue("de_descri", objDespesaViagem.de_descri);
                cmd.Parameters.AddWithValue("de_valor", objDespesaViagem.de_valor);
                cmd.Parameters.AddWithValue("de_conta", objDespesaViagem.de_conta);
                cmd.Parameters.AddWithValue("de_desccta", objDespesaViagem.de_desccta);
                cmd.Parameters.AddWithValue("de_rembols", objDespesaViagem.de_rembols);
                cmd.Parameters.AddWithValue("de_litros", objDespesaViagem.de_litros);
                cmd.ExecuteScalar();

                // As above, d_totdesp inside the d_saldo expression is the pre-update total, so
                // the new balance equals d_adiant minus the new total; this replaces the d_saldo
                // written by the first update.
                NpgsqlCommand cmdC = new NpgsqlCommand("UPDATE desp_viagem SET d_totdesp = d_totdesp + @de_valor, d_saldo = d_adiant - (d_totdesp + @de_valor) WHERE d_viagem=@de_viagem", Conn, trans);
                cmdC.Parameters.AddWithValue("de_valor", objDespesaViagem.de_valor);
                cmdC.Parameters.AddWithValue("de_viagem", objDespesaViagem.de_viagem);
                cmdC.ExecuteScalar();

                // Commit comes only after all three statements succeed; an exception in between
                // rolls all three back, leaving item and header as they were.
                trans.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                // The caller receives the full exception text, stack trace included, in place of
                // "OK".
                DB_Funcoes.gravaErro(erro.ToString());
                trans.Rollback();
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Writes the closing fields of one header, matched by d_lcto. d_totdesp and d_saldo are
        /// taken from the object as given, not recomputed from the items, and replace whatever the
        /// item methods last stored. A d_finaliz later than 01/01/0001 is what moves the trip from
        /// the "A" filter to the "E" filter in the listing methods.
        /// </summary>
        public static string FinalizaDespViagem(CL_DespViagem objDespViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE desp_viagem SET d_finaliz=@d_finaliz, d_conf=@d_conf, d_obs=@d_obs, d_totdesp=@d_totdesp, d_saldo=@d_saldo " +
                                                        "where d_lcto=@d_lcto", Conn);
                cmd.Parameters.AddWithValue("d_lcto", objDespViagem.d_lcto);
                cmd.Parameters.AddWithValue("d_totdesp", objDespViagem.d_totdesp);
                cmd.Parameters.AddWithValue("d_saldo", objDespViagem.d_saldo);
                cmd.Parameters.AddWithValue("d_finaliz", objDespViagem.d_finaliz);
                cmd.Parameters.AddWithValue("d_conf", objDespViagem.d_conf);
                cmd.Parameters.AddWithValue("d_obs", objDespViagem.d_obs);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Counts headers under the same search and modelo filters as listarServerSide, returning
        /// -1 on error. It does not apply listarServerSide's d_vend or date filters, so its total
        /// matches a listed page only when those are unused. count(*) always yields one row, so the
        /// -1 branches after the read are reached only through an exception.
        /// </summary>
        public static long contaTotalViagensCadastrado(string con, string modelo, string searchValue)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQl = "SELECT count(*) as total FROM desp_viagem LEFT JOIN veiculo ON d_chassi=ve_chassi LEFT JOIN particip ON ve_prop=p_cod " +
                            "WHERE d_lcto>=0";
            // The search text is matched as a substring of the chassis, purpose and locality
            // columns; LIKE is case-sensitive in PostgreSQL.
            if (searchValue != null && searchValue != "")
            {
                strSQl += " AND (d_chassi LIKE @search OR d_finalida LIKE @search OR d_localid LIKE @search)";
            }
            // "A" keeps open trips, where d_finaliz is null or holds 01/01/0001; "E" keeps those
            // with a later finalization date; any other modelo adds no status filter.
            if(modelo=="A")
            {
                strSQl += " AND (d_finaliz IS NULL OR d_finaliz='01/01/0001')";
            }
            else if(modelo == "E")
            {
                strSQl += " AND (d_finaliz IS NOT NULL AND d_finaliz>'01/01/0001')";

            }
                NpgsqlCommand cmd = new NpgsqlCommand(strSQl, Conn);
            // Bound even when the search clause was not added; "ABC" becomes the pattern "%ABC%",
            // and null becomes "%%".
            cmd.Parameters.AddWithValue("search", "%" + searchValue + "%");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return dr["total"] is DBNull ? 0 : Convert.ToInt64(dr["total"]);
                    }
                    return -1;
                }
                else
                    return -1;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns one page of headers joined to veiculo, particip and convenio rows, filtered by
        /// search text, status (modelo), d_vend and a date range, and sorted by a caller-chosen
        /// column. An empty result gives an empty list and an error gives null, so callers must
        /// check for null before using the list.
        /// </summary>
        public static List<CL_DespViagem> listarServerSide(string con, int row, int rowerperpage, int columnIndex,
           string columnName, string columnSortOrder, string searchValue, int d_vend, string modelo, DateTime datai, DateTime dataf)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                string strSQl = "SELECT * FROM desp_viagem LEFT JOIN veiculo ON d_chassi=ve_chassi LEFT JOIN particip ON ve_prop=p_cod LEFT JOIN convenio ON d_vend=con_cod " +
                                "WHERE d_lcto>=0";
                if (searchValue != null && searchValue != "")
                {
                    strSQl += " AND (d_chassi LIKE @search OR d_finalida LIKE @search OR d_localid LIKE @search)";
                }
                if (modelo == "A")
                {
                    strSQl += " AND (d_finaliz IS NULL OR d_finaliz='01/01/0001')";
                }
                else if (modelo == "E")
                {
                    strSQl += " AND (d_finaliz IS NOT NULL AND d_finaliz>'01/01/0001')";
                }
                // A d_vend of 0 leaves this filter out and returns rows for every d_vend.
                if (d_vend != 0)
                {
                    strSQl += " AND d_vend=@d_vend";
                }
                // A bound whose short date string reads 01/01/0001, as an unset DateTime gives
                // under that date pattern, is left out, so either end of the range can stay open.
                if (datai.ToShortDateString() != "01/01/0001")
                {
                    strSQl += " AND d_data>=@datai";
                }
                if (dataf.ToShortDateString() != "01/01/0001")
                {
                    strSQl += " AND d_data<=@dataf";
                }
                // Column name and sort order are concatenated into the SQL text rather than bound,
                // so only letters, digits, underscore and dot are accepted for the column;
                // anything else, including null, falls back to d_lcto. The order is DESC only for
                // a trimmed, case-insensitive "desc", otherwise ASC.
                if (columnName == null || !Regex.IsMatch(columnName, "^[A-Za-z0-9_.]+$"))
                    columnName = "d_lcto";
                columnSortOrder = columnSortOrder != null && columnSortOrder.Trim().ToUpper() == "DESC" ? "DESC" : "ASC";
                strSQl += " ORDER BY " + columnName + " " + columnSortOrder;
                // row is a zero-based offset: row 20 with rowerperpage 10 gives LIMIT 10 OFFSET
                // 20, that is rows 21 to 30. A page size of zero or less returns every matching
                // row.
                if (rowerperpage > 0)
                    strSQl += " LIMIT " + rowerperpage + " OFFSET " + row;
                List<CL_DespViagem> lista = new List<CL_DespViagem>();
                CL_DespViagem classe = null;
                NpgsqlCommand cmd = new NpgsqlCommand(strSQl, Conn);
                cmd.Parameters.AddWithValue("search", "%" + searchValue + "%");
                cmd.Parameters.AddWithValue("d_vend", d_vend);
                cmd.Parameters.AddWithValue("datai", datai);
                cmd.Parameters.AddWithValue("dataf", dataf);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is mapped by the CL_DespViagem constructor from the reader,
                        // which also sees the joined columns because of SELECT *.
                        classe = new CL_DespViagem(dr);
                        lista.Add(classe);
                    }
                    dr.Close();
                    return lista;
                }
                else
                    return lista;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        public static List<CL_DespViagem> buscaViagem_vendedor(int vendedor,DateTime datai,DateTime dataf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string strSQl = "SELECT * FROM desp_viagem LEFT JOIN veiculo ON ve_chassi=d_chassi LEFT JOIN particip ON ve_prop=p_cod LEFT JOIN convenio ON d_vend=con_cod " +
                            "WHERE d_data>=@datai AND d_data<=@dataf ";
            if (vendedor != 0)
            {
                strSQl += "AND d_vend=@vend ";
            }
            strSQl += "ORDER BY d_viagem,d_data";
            List<CL_DespViagem> lista = new List<CL_DespViagem>();
            NpgsqlCommand cmd = new NpgsqlCommand(strSQl, Conn);
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);
            cmd.Parameters.AddWithValue("vend", vendedor);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_DespViagem(dr));
                    }
                    dr.Close();
                    return lista;
                }
                else
                    return lista;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Deletes one expense item and takes its amount off the header in a single transaction.
        /// With d_adiant 1000, d_totdesp 550 and de_valor 150, d_totdesp becomes 400 and d_saldo
        /// 1000 - (550 - 150) = 600, the right side again reading pre-update values.
        /// </summary>
        public static string ExcluiDespesaViagem(CL_DespesaViagem objDespesaViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                // Both statements travel in one command; de_valor must equal the amount stored for
                // the item, since the header is adjusted from this parameter and not from the
                // deleted row.
                NpgsqlCommand cmdB = new NpgsqlCommand("DELETE FROM despesa_viagem WHERE de_id=@de_id; " +
                                                      "UPDATE desp_viagem SET d_totdesp = d_totdesp - @de_valor, d_saldo = d_adiant - (d_totdesp - @de_valor) WHERE d_viagem=@de_viagem;", Conn,trans);
                cmdB.Parameters.AddWithValue("de_id", objDespesaViagem.de_id);
                cmdB.Parameters.AddWithValue("de_viagem", objDespesaViagem.de_viagem);
                cmdB.Parameters.AddWithValue("de_valor", objDespesaViagem.de_valor);
                cmdB.ExecuteScalar();

                // When de_estcod is not the empty string, the matching stock movement is deleted
                // too; a null de_estcod is also unequal to "" and takes this branch.
                if(objDespesaViagem.de_estcod!="")
                {
                    // The movement is located by the item date, the trip number as mov_nfisc, the
                    // fixed series "DESPE", the item id as text in mov_ctrreg and type 2; all five
                    // must match for a row to be removed.
                    NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM movest WHERE mov_data=@mov_data and mov_nfisc=@mov_nfisc and mov_serie=@mov_serie and mov_ctrreg=@mov_ctrreg and mov_tipo=@mov_tipo ",
                                                      Conn, trans);
                    cmd.Parameters.AddWithValue("mov_data", objDespesaViagem.de_data);
                    cmd.Parameters.AddWithValue("mov_nfisc", objDespesaViagem.de_viagem);
                    cmd.Parameters.AddWithValue("mov_serie", "DESPE");
                    cmd.Parameters.AddWithValue("mov_ctrreg", objDespesaViagem.de_id.ToString());
                    cmd.Parameters.AddWithValue("mov_tipo", 2);
                    cmd.ExecuteScalar();
                }
                // One commit covers the item delete, the header adjustment and the movest delete
                // together; on failure the catch rolls them all back.
                trans.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                trans.Rollback();
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }   
        /// <summary>
        /// Loads one header by d_lcto with its joined veiculo, particip and convenio columns; only
        /// the first row is read, and null comes back when nothing matches or on error.
        /// </summary>
        public static CL_DespViagem buscaLctoDespViagem(int lcto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM desp_viagem LEFT JOIN veiculo ON d_chassi=ve_chassi LEFT JOIN particip ON ve_prop=p_cod LEFT JOIN convenio ON d_vend=con_cod "+
                                                  "WHERE d_lcto=@d_lcto", Conn);
            cmd.Parameters.AddWithValue("d_lcto", lcto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_DespViagem(dr);
                    }
                    return null;
                }
                else
                    return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Deletes a header by d_lcto and every item whose de_viagem equals the object's d_viagem.
        /// The two keys are taken from the object independently, so the caller must pass a d_lcto
        /// and d_viagem of the same trip. Both deletes go in one command without an explicit
        /// transaction, and this method issues no delete on movest.
        /// </summary>
        public static string ExcluiDespViagem(CL_DespViagem objDespViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM desp_viagem WHERE d_lcto=@d_lcto ;"+
                                                      "DELETE FROM despesa_viagem where de_viagem=@de_viagem ", Conn);
                cmd.Parameters.AddWithValue("d_lcto", objDespViagem.d_lcto);
                cmd.Parameters.AddWithValue("de_viagem", objDespViagem.d_viagem);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Overwrites every listed header column for the row with this d_lcto, d_totdesp and
        /// d_saldo included, so the object must carry the current totals or it replaces the ones
        /// kept by the item methods. d_lcto itself serves only as the key and is not changed.
        /// </summary>
        public static string AlteraDespViagem(CL_DespViagem objDespViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE desp_viagem SET d_viagem=@d_viagem, d_vend=@d_vend, d_nomeven=@d_nomeven, d_chassi=@d_chassi, d_data=@d_data, d_localid=@d_localid, "+
                                                      "d_finalida=@d_finalida, d_adiant=@d_adiant, d_kmi=@d_kmi, d_kmf=@d_kmf, d_totdesp=@d_totdesp, d_saldo=@d_saldo, d_frete=@d_frete, d_tipo=@d_tipo, "+
                                                      "d_urlkmi=@d_urlkmi,d_latkmi=@d_latkmi, d_longkmi=@d_longkmi, d_urlkmf=@d_urlkmf,d_longkmf=@d_longkmf, d_latkmf=@d_latkmf, d_ctaadtodeb=@d_ctaadtodeb, "+
                                                      "d_ctaadtocre=@d_ctaadtocre, d_lclvct=@d_lclvct, d_ccusto=@d_ccusto "+
                                                      "WHERE d_lcto=@d_lcto", Conn);
                cmd.Parameters.AddWithValue("d_lcto", objDespViagem.d_lcto);
                cmd.Parameters.AddWithValue("d_viagem", objDespViagem.d_viagem);
                cmd.Parameters.AddWithValue("d_vend", objDespViagem.d_vend);
                cmd.Parameters.AddWithValue("d_nomeven", objDespViagem.d_nomeven);
                cmd.Parameters.AddWithValue("d_chassi", objDespViagem.d_chassi);
                cmd.Parameters.AddWithValue("d_data", objDespViagem.d_data);
                cmd.Parameters.AddWithValue("d_localid", objDespViagem.d_localid);
                cmd.Parameters.AddWithValue("d_finalida", objDespViagem.d_finalida);
                cmd.Parameters.AddWithValue("d_adiant", objDespViagem.d_adiant);
                cmd.Parameters.AddWithValue("d_kmi", objDespViagem.d_kmi);
                cmd.Parameters.AddWithValue("d_kmf", objDespViagem.d_kmf);
                cmd.Parameters.AddWithValue("d_totdesp", objDespViagem.d_totdesp);
                cmd.Parameters.AddWithValue("d_saldo", objDespViagem.d_saldo);
                cmd.Parameters.AddWithValue("d_frete", objDespViagem.d_frete);
                cmd.Parameters.AddWithValue("d_tipo", objDespViagem.d_tipo);
                cmd.Parameters.AddWithValue("d_urlkmi", objDespViagem.d_urlkmi);
                cmd.Parameters.AddWithValue("d_latkmi", objDespViagem.d_latkmi);
                cmd.Parameters.AddWithValue("d_longkmi", objDespViagem.d_longkmi);
                cmd.Parameters.AddWithValue("d_urlkmf", objDespViagem.d_urlkmf);
                cmd.Parameters.AddWithValue("d_longkmf", objDespViagem.d_longkmf);
                cmd.Parameters.AddWithValue("d_latkmf", objDespViagem.d_latkmf);
                cmd.Parameters.AddWithValue("d_ctaadtodeb", objDespViagem.d_ctaadtodeb);
                cmd.Parameters.AddWithValue("d_ctaadtocre", objDespViagem.d_ctaadtocre);
                cmd.Parameters.AddWithValue("d_lclvct", objDespViagem.d_lclvct);
                cmd.Parameters.AddWithValue("d_ccusto", objDespViagem.d_ccusto);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Inserts a new header with a d_lcto supplied by the caller; buscaLcto yields the next
        /// number after the highest stored one. d_ccusto is absent from the column list, so a new
        /// row takes the table's default for it until AlteraDespViagem writes it. Any error returns
        /// the exception text instead of "OK".
        /// </summary>
        public static string cadastraDespViagem(CL_DespViagem objDespViagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO desp_viagem " +
                                                            "(d_lcto, d_viagem, d_vend, d_nomeven, d_chassi, d_data, d_localid, d_finalida, d_adiant, d_kmi, d_kmf, "+
                                                            "d_totdesp, d_saldo, d_frete, d_tipo, d_urlkmi, d_latkmi, d_longkmi,d_urlkmf, d_longkmf, d_latkmf, d_ctaadtodeb, d_ctaadtocre, d_lclvct)" +
                                                            " VALUES (@d_lcto, @d_viagem, @d_vend, @d_nomeven, @d_chassi, @d_data, @d_localid, @d_finalida, @d_adiant, @d_kmi, @d_kmf, "+
                                                            "@d_totdesp, @d_saldo, @d_frete, @d_tipo, @d_urlkmi, @d_latkmi, @d_longkmi,@d_urlkmf, @d_longkmf, @d_latkmf, @d_ctaadtodeb, @d_ctaadtocre, @d_lclvct)", Conn);
                cmd.Parameters.AddWithValue("d_lcto", objDespViagem.d_lcto);
                cmd.Parameters.AddWithValue("d_viagem", objDespViagem.d_viagem);
                cmd.Parameters.AddWithValue("d_vend", objDespViagem.d_vend);
                cmd.Parameters.AddWithValue("d_nomeven", objDespViagem.d_nomeven);
                cmd.Parameters.AddWithValue("d_chassi", objDespViagem.d_chassi);
                cmd.Parameters.AddWithValue("d_data", objDespViagem.d_data);
                cmd.Parameters.AddWithValue("d_localid", objDespViagem.d_localid);
                cmd.Parameters.AddWithValue("d_finalida", objDespViagem.d_finalida);
                cmd.Parameters.AddWithValue("d_adiant", objDespViagem.d_adiant);
                cmd.Parameters.AddWithValue("d_kmi", objDespViagem.d_kmi);
                cmd.Parameters.AddWithValue("d_kmf", objDespViagem.d_kmf);
                cmd.Parameters.AddWithValue("d_totdesp", objDespViagem.d_totdesp);
                cmd.Parameters.AddWithValue("d_saldo", objDespViagem.d_saldo);
                cmd.Parameters.AddWithValue("d_frete", objDespViagem.d_frete);
                cmd.Parameters.AddWithValue("d_tipo", objDespViagem.d_tipo);
                cmd.Parameters.AddWithValue("d_urlkmi", objDespViagem.d_urlkmi);
                cmd.Parameters.AddWithValue("d_latkmi", objDespViagem.d_latkmi);
                cmd.Parameters.AddWithValue("d_longkmi", objDespViagem.d_longkmi);
                cmd.Parameters.AddWithValue("d_urlkmf", objDespViagem.d_urlkmf);
                cmd.Parameters.AddWithValue("d_longkmf", objDespViagem.d_longkmf);
                cmd.Parameters.AddWithValue("d_latkmf", objDespViagem.d_latkmf);
                cmd.Parameters.AddWithValue("d_ctaadtodeb", objDespViagem.d_ctaadtodeb);
                cmd.Parameters.AddWithValue("d_ctaadtocre", objDespViagem.d_ctaadtocre);
                cmd.Parameters.AddWithValue("d_lclvct", objDespViagem.d_lclvct);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Loads a header by trip number d_viagem; if several rows share it, the first row the
        /// query returns is used, and with no ORDER BY which one that is has no fixed rule. Returns
        /// null when nothing matches or on error.
        /// </summary>
        public static CL_DespViagem buscaViagem(int viagem, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM desp_viagem LEFT JOIN veiculo ON d_chassi=ve_chassi LEFT JOIN particip ON ve_prop=p_cod LEFT JOIN convenio ON d_vend=con_cod "+
                                                  "WHERE d_viagem=@d_viagem", Conn);
            cmd.Parameters.AddWithValue("d_viagem", viagem);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_DespViagem(dr);
                    }
                    return null;
                }
                else
                    return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
