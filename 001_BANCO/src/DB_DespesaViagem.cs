/*
 * Reads and writes trip expense rows in PostgreSQL through Npgsql. Each method rebuilds the
 * connection string from the passed text with DB_Funcoes.DesmontaConexao and montaDAO, stores a
 * new connection in the static Conn, and closes it in its finally block. listar runs a query with
 * optional filters, buscaLctoDespesaViagem loads one row by id, cadastraDespesaViagem inserts an
 * expense, updates the trip totals and can add a stock movement in one transaction, and buscaLcto
 * works out the next id. Errors go to DB_Funcoes.gravaErro and come back as null, 0 or exception
 * text instead of being thrown.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using CLASSE;

namespace BANCO
{
    public class DB_DespesaViagem : Conexao
    {
        /// <summary>
        /// Holds the connection made by the latest call; every method assigns it, opens it and
        /// closes it again before returning.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_DespesaViagem> listar(int viagem, int vend, int despesa, int veiculo, DateTime dataI, DateTime dataF, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The condition de_id >= 0 gives the query a WHERE clause up front, so each filter
            // below can simply be appended with AND.
            string sql = "SELECT * FROM despesa_viagem " +
                "LEFT JOIN desp_viagem ON de_viagem=d_viagem " +
                "LEFT JOIN veiculo ON d_chassi=ve_chassi " +
                "LEFT JOIN particip on ve_prop=p_cod " +
                "LEFT JOIN convenio ON d_vend=con_cod " +
                "WHERE de_id >= 0";
            if(viagem != 0)
            {
                sql += " AND de_viagem=@de_viagem";
            }
            if(vend != 0)
            {
                sql += " AND d_vend=@vend";
            }
            if(despesa != 0)
            {
                sql += " AND de_conta=@despesa";
            }
            if (veiculo != 0)
            {
                sql += " AND ve_id=@veiculo";
            }
            if(tipo != "T")
            {
                sql += " AND d_tipo=@tipo";
            }
            // Detects an unset date (DateTime.MinValue) by its short-date text, so the match
            // relies on the current culture's short date pattern producing exactly "01/01/0001".
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                sql += " AND de_data>=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                sql += " AND de_data<=@dataF";
            }
            sql += " ORDER BY de_viagem";
            List<CL_DespesaViagem> dspList = new List<CL_DespesaViagem>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Every parameter is added whether or not its condition was appended to sql.
            cmd.Parameters.AddWithValue("de_viagem", viagem);
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("tipo", tipo);
            cmd.Parameters.AddWithValue("despesa", despesa);
            cmd.Parameters.AddWithValue("veiculo", veiculo);
            // An unset date is passed as SQL NULL, using the same text check that decided whether
            // the date condition was added.
            if (dataI.ToShortDateString() == "01/01/0001")
            {
                cmd.Parameters.AddWithValue("dataI", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("dataI", dataI);
            }
            if (dataF.ToShortDateString() == "01/01/0001")
            {
                cmd.Parameters.AddWithValue("dataF", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("dataF", dataF);
            }
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Each row becomes one CL_DespesaViagem built from the reader, in de_viagem
                    // order.
                    while (dr.Read())
                    {
                        dspList.Add(new CL_DespesaViagem(dr));
                    }
                    dr.Close();
                    return dspList;
                }
                else return dspList;
            }
            catch (Exception ex)
            {
                // Callers must treat null as a failure, as distinct from an empty list, which
                // means no rows matched.
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        //Busca Lancamento de despesa de viagem e retorna objeto
        public static CL_DespesaViagem buscaLctoDespesaViagem(int idDespesa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Uses the same joins as listar, so the CL_DespesaViagem constructor gets the same set
            // of columns.
            string sql = "SELECT * FROM despesa_viagem " +
                "LEFT JOIN desp_viagem ON de_viagem=d_viagem " +
                "LEFT JOIN veiculo ON d_chassi=ve_chassi " +
                "LEFT JOIN particip on ve_prop=p_cod " +
                "LEFT JOIN convenio ON d_vend=con_cod " +
                "WHERE de_id=@de_id";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("de_id", idDespesa);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row is used; null is returned when there is no row or when an
                    // error occurs.
                    if (dr.Read())
                    {
                        return new CL_DespesaViagem(dr);
                    }
                    else return null;
                }
                else return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
        //Cadastra Despesa de Viagem e altera a despesa na tabela de desp_viagem
        public static string cadastraDespesaViagem(CL_DespesaViagem objDespesaViagem,CL_Est objEst, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened before the try block because the transaction is started on
            // it straight away.
            Conn.Open();

            // The insert, the trip total update and the optional stock movement all run in t.
            // Either all of them are committed or all are rolled back.
            NpgsqlTransaction t = Conn.BeginTransaction();
            try
            {
                // RETURNING de_id hands back the key generated for the new row, which is read
                // through the reader below.
                string sql = "INSERT INTO despesa_viagem (de_data, de_viagem, de_nota, de_descri, de_valor, de_conta, de_desccta, " +
                    "de_rembols, de_lat, de_long, de_qtde, de_litros, de_estcod, de_custo) VALUES (@de_data, @de_viagem, @de_nota, @de_descri, @de_valor, @de_conta, " +
                    "@de_desccta, @de_rembols, @de_lat, @de_long, @de_qtde, @de_litros, @de_estcod, @de_custo) returning de_id ; ";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, t);
                cmd.Parameters.AddWithValue("de_id", objDespesaViagem.de_id);
                cmd.Parameters.AddWithValue("de_data", objDespesaViagem.de_data);
                cmd.Parameters.AddWithValue("de_viagem", objDespesaViagem.de_viagem);
                cmd.Parameters.AddWithValue("de_nota", objDespesaViagem.de_nota);
                cmd.Parameters.AddWithValue("de_descri", objDespesaViagem.de_descri);
                cmd.Parameters.AddWithValue("de_valor", objDespesaViagem.de_valor);
                cmd.Parameters.AddWithValue("de_conta", objDespesaViagem.de_conta);
                cmd.Parameters.AddWithValue("de_desccta", objDespesaViagem.de_desccta);
                cmd.Parameters.AddWithValue("de_rembols", objDespesaViagem.de_rembols);
                cmd.Parameters.AddWithValue("de_lat", objDespesaViagem.de_lat);
                cmd.Parameters.AddWithValue("de_long", objDespesaViagem.de_long);
                cmd.Parameters.AddWithValue("de_qtde", objDespesaViagem.de_qtde);
                cmd.Parameters.AddWithValue("de_litros", objDespesaViagem.de_litros);
                cmd.Parameters.AddWithValue("de_estcod", objDespesaViagem.de_estcod);
                cmd.Parameters.AddWithValue("de_custo", objDespesaViagem.de_custo);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The reader is closed before the next command runs, because Npgsql allows
                        // only one open reader per connection.
                        int de_id = dr["de_id"] is DBNull ? 0 : Convert.ToInt32(dr["de_id"]);
                        dr.Close();
                        // In PostgreSQL the SET expressions see the old row values, so d_saldo
                        // adds @de_valor again. Example: d_adiant 500, d_totdesp 200 and de_valor
                        // 50 give d_totdesp 250 and d_saldo 250.
                        sql = "UPDATE desp_viagem SET d_totdesp = d_totdesp + @de_valor, d_saldo = d_adiant - (d_totdesp + @de_valor) WHERE d_viagem=@de_viagem;";
                        cmd = new NpgsqlCommand(sql, Conn, t);
                        cmd.Parameters.AddWithValue("de_viagem", objDespesaViagem.de_viagem);
                        cmd.Parameters.AddWithValue("de_valor", objDespesaViagem.de_valor);
                        cmd.ExecuteScalar();
                        // A stock movement is written only when the expense has a non-empty item
                        // code. In that case objEst must be non-null, because its fields fill the
                        // movement.
                        if (objDespesaViagem.de_estcod != null && objDespesaViagem.de_estcod != "")
                        {
                            sql = "INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, est_cod, est_tpprod, est_ngrupo,est_nsgrup, est_nome, mov_valor1, " +
                                "mov_fornec, mov_nfisc, mov_serie, mov_vcussd, mov_totcus, mov_ntoper, est_unid, mov_tribut, mov_cfisc, mov_mvesto, mov_ctrreg) " +
                                "VALUES (@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @est_cod, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome," +
                                "@mov_valor1, @mov_fornec, @mov_nfisc, @mov_serie, @mov_vcussd, @mov_totcus, @mov_ntoper, @est_unid, @mov_tribut, @mov_cfisc, @mov_mvesto, @mov_ctrreg)";
                            cmd = new NpgsqlCommand(sql, Conn, t);
                            cmd.Parameters.AddWithValue("mov_data", objDespesaViagem.de_data);
                            cmd.Parameters.AddWithValue("mov_tipo", 2);
                            cmd.Parameters.AddWithValue("mov_qtdade", objDespesaViagem.de_qtde);
                            cmd.Parameters.AddWithValue("mov_valor", objDespesaViagem.de_custo);
                            cmd.Parameters.AddWithValue("est_cod", objEst.est_cod);
                            cmd.Parameters.AddWithValue("est_tpprod", objEst.est_tpprod);
                            cmd.Parameters.AddWithValue("est_ngrupo", objEst.est_ngrupo);
                            cmd.Parameters.AddWithValue("est_nsgrup", objEst.est_nsgrup);
                            cmd.Parameters.AddWithValue("est_nome", objEst.est_nome);
                            // The line total is quantity times unit cost. For example, de_qtde 10
                            // and de_custo 3.5 give 35, and the same value is stored in
                            // mov_totcus.
                            cmd.Parameters.AddWithValue("mov_valor1", objDespesaViagem.de_qtde*objDespesaViagem.de_custo);
                            cmd.Parameters.AddWithValue("mov_fornec", 1);
                            // The trip number is stored as the movement's document number.
                            cmd.Parameters.AddWithValue("mov_nfisc", objDespesaViagem.de_viagem);
                            cmd.Parameters.AddWithValue("mov_serie", "DESPE");
                            cmd.Parameters.AddWithValue("mov_vcussd", objDespesaViagem.de_custo);
                            cmd.Parameters.AddWithValue("mov_totcus", (objDespesaViagem.de_qtde*objDespesaViagem.de_custo));
                            cmd.Parameters.AddWithValue("mov_ntoper", "5949");
                            cmd.Parameters.AddWithValue("est_unid", objEst.est_unid);
                            cmd.Parameters.AddWithValue("mov_tribut", objEst.est_tribut);
                            cmd.Parameters.AddWithValue("mov_cfisc", objEst.est_cfisc);
                            cmd.Parameters.AddWithValue("mov_mvesto", "S");
                            // The new expense id, as text, ties the movement back to the
                            // despesa_viagem row inserted above.
                            cmd.Parameters.AddWithValue("mov_ctrreg", de_id.ToString());
                            cmd.ExecuteScalar();
                        }
                        // The commit comes only after every statement has succeeded, and "OK" is
                        // the result callers compare against.
                        t.Commit();
                        return "OK";
                    }
                    else
                    {
                        // If RETURNING gave no readable row, everything is rolled back and a
                        // message is returned instead of "OK".
                        t.Rollback();
                        return "Não foi possivel identificar proximo ID da despesa de viagem";
                    }
                }
                else
                {
                    t.Rollback();
                    return "Não foi possivel cadastrar a despesa de viagem";
                }
            }
            catch (Exception ex)
            {
                // On any exception the whole transaction is undone, and the full exception text is
                // returned as the result.
                t.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Returns the highest de_id plus one, for example 42 when the largest id is 41. It returns
        /// 1 for an empty table, and 0 when de_id is NULL or an error occurs.
        /// </summary>
        public static int buscaLcto(string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                string sql = "SELECT de_id FROM despesa_viagem ORDER BY de_id DESC LIMIT 1";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                List<CL_DespesaViagem> dspList = new List<CL_DespesaViagem>();
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The conditional applies first, so a NULL id yields 0 and any other value
                        // yields that value plus one.
                        return dr["de_id"] is DBNull ? 0 : Convert.ToInt32(dr["de_id"]) + 1;
                    }
                    else return 0;
                }
                else return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // Conn is assigned inside the try, so this close applies to whichever connection
                // the static field holds at that moment.
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
    }
}
