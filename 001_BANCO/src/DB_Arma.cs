/*
 * Reads, inserts, updates and deletes rows of the armas table and returns them as CL_Arma objects
 * built from a data reader that also carries the particip columns of the LEFT JOIN. Every method
 * follows one sequence: pass con to DB_Funcoes.DesmontaConexao, rebuild the inherited CONEXAO with
 * montaDAO, put a new connection in the shared static Conn, bind parameters, then run the command.
 * Each method closes Conn in its finally block. Failures are logged through DB_Funcoes.gravaErro.
 * List and single-row lookups return null on an exception, and write methods return "OK" or the
 * exception text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// CONEXAO and montaDAO come from the base class Conexao. Each method overwrites CONEXAO with
    /// what montaDAO builds, so the value left there is whatever the last call produced.
    /// </summary>
    public class DB_Arma : Conexao
    {
        /// <summary>
        /// Every method in the class replaces this with a new connection before using it and closes
        /// it in its finally block if it is still open. Because it is static, all callers share one
        /// slot.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Lists armas rows that have a registro, optionally narrowed by client code, registro and
        /// weapon number. The result is an empty list when nothing matches and null when the query
        /// throws.
        /// </summary>
        public static List<CL_Arma> buscaArmas(int p_clicod, string registro, string nrarma, string con)
        {
            // The order is required: DesmontaConexao receives con first, and only then does
            // montaDAO rebuild CONEXAO, which the new connection below reads.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // The IS NOT NULL condition leaves out rows without a registro and gives the optional
            // filters below a WHERE clause to append to with AND.
            string sql = "SELECT * FROM armas LEFT JOIN particip ON a_clicod=p_cod WHERE a_registro IS NOT NULL";
            // A client code of 0 means no client filter. For example, buscaArmas(12, "", "", con)
            // adds only a_clicod=@p_clicod.
            if(p_clicod != 0)
            {
                sql += " AND a_clicod=@p_clicod";
            }
            // An empty string leaves the registro filter out. The same rule applies to nrarma
            // below.
            if(registro != "")
            {
                sql += " AND a_registro=@registro";
            }
            if(nrarma != "")
            {
                sql += " AND a_nrarma=@nrarma";
            }

            List<CL_Arma> arma = new List<CL_Arma>();

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            // All three values are bound whether or not their filter was appended. The SQL text
            // refers only to the placeholders it actually contains.
            comm.Parameters.AddWithValue("p_clicod", p_clicod);
            comm.Parameters.AddWithValue("registro", registro);
            comm.Parameters.AddWithValue("nrarma", nrarma);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                // With no rows the method still returns the empty list, so a caller can tell "no
                // match" (empty list) apart from a failure (null from the catch).
                if(dr.HasRows)
                {
                    while(dr.Read())
                    {
                        arma.Add(new CL_Arma(dr));
                    }
                    // The reader is closed before returning. The finally block then closes the
                    // connection.
                    dr.Close();
                    return arma;
                }
                else
                {
                    return arma;
                }
            }
            catch(Exception ex)
            {
                // The full exception text is logged, and the method returns null in place of a
                // list.
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                // The connection is closed only if it reached the Open state. If Open itself
                // threw, there is nothing to close.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        
        /// <summary>
        /// Lists armas rows with a registro whose a_filiacao falls between dataI and dataF. Both
        /// bounds are inclusive. Results are empty on no match and null on an exception.
        /// </summary>
        public static List<CL_Arma> buscaAssociados(DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // The two date comparisons are joined by AND, so a dataI later than dataF yields no
            // rows.
            string sql = "SELECT * FROM armas LEFT JOIN particip ON a_clicod=p_cod WHERE a_registro IS NOT NULL" + " AND a_filiacao>=@dataI AND a_filiacao<=@dataF";
          
            List<CL_Arma> arma = new List<CL_Arma>();

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("dataI", dataI);
            comm.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        arma.Add(new CL_Arma(dr));
                    }
                    dr.Close();
                    return arma;
                }
                else
                {
                    return arma;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Renames a registro value from registroAnt to registroNovo in armas, pedidos and movest
        /// with one command. The method returns "OK" after the command runs, or the exception text
        /// if it fails.
        /// </summary>
        public static string atualizaRegistro(string registroAnt, string registroNovo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // Three statements run in one command text, and each reuses the same two parameters.
            // The rename therefore reaches the weapon row and the pedidos and movest rows that
            // point at it by registro.
            const string sql = "UPDATE armas SET a_registro=@registroNovo WHERE a_registro=@registroAnt; UPDATE pedidos SET ped_rgarma=@registroNovo WHERE ped_rgarma=@registroAnt; UPDATE movest SET mov_rgarma=@registroNovo WHERE mov_rgarma=@registroAnt;";
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("registroAnt", registroAnt);
            comm.Parameters.AddWithValue("registroNovo", registroNovo);

            try
            {
                Conn.Open();
                // ExecuteScalar runs the whole batch. Its return value is not used, and the number
                // of affected rows is not checked.
                comm.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The exception text is returned in place of "OK", so callers check success by
                // comparing the result with "OK".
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
        /// Builds a report list of armas rows from combinable filters: a client code range, a
        /// validity state chosen by ordem, a supplier substring and a category. Results are empty
        /// on no match and null on an exception.
        /// </summary>
        public static List<CL_Arma> getRelatorio(int participI, int participF, string ordem, int dias, string fornec, string esclarecimento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM armas  LEFT JOIN particip ON a_clicod=p_cod WHERE a_registro IS NOT NULL";

            // The range filter applies only when participI is greater than 0, and both ends are
            // inclusive. For example, participI 10 and participF 20 keep clients 10 through 20.
            // participF has no effect when participI is 0.
            sql = (participI > 0) ? sql + " AND a_clicod>=@participI AND a_clicod<=@participF" : sql.ToString();
            // ordem "VENCIDOS" keeps weapons whose validity has already passed, and "A VENCER"
            // keeps those still valid but expiring within dias days. Any other value adds no
            // validity filter.
            if(ordem == "VENCIDOS")
            {
                sql += " AND a_validade < NOW()";
            }
            else if(ordem == "A VENCER")
            {
                // The lower bound is the current timestamp. The upper bound is today's date at
                // midnight plus the interval, because @data is cast to date and the time of day is
                // dropped.
                sql += " AND a_validade > NOW() AND a_validade < (CAST(@data AS date) + INTERVAL 'DAYS')";
            }
            // A null fornec skips the supplier filter. An empty fornec still adds it, and the
            // pattern becomes "%%", which matches every non-null a_fornec.
            sql = (fornec != null) ? sql + " AND a_fornec LIKE @fornec" : sql.ToString();
            // An empty esclarecimento leaves the category filter out. Any other value must equal
            // a_categoria exactly.
            sql = (esclarecimento != "") ? sql + " AND a_categoria=@esclarecimento" : sql.ToString();
            // The DAYS placeholder is filled in after the SQL is assembled. With dias = 30,
            // INTERVAL 'DAYS' becomes INTERVAL '30 DAYS'.
            sql = sql.Replace("DAYS", dias.ToString() + " DAYS");

            List<CL_Arma> arma = new List<CL_Arma>();

            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            // fornec is wrapped in % signs for a substring match. For example, "ABC" becomes
            // "%ABC%". All parameters are bound whether or not the SQL uses them.
            comm.Parameters.AddWithValue("fornec", "%" + fornec + "%");
            comm.Parameters.AddWithValue("esclarecimento", esclarecimento);
            comm.Parameters.AddWithValue("participI", participI);
            comm.Parameters.AddWithValue("participF", participF);
            // The current date and time is cast to a date in the "A VENCER" filter and is the start of
            // its window.
            comm.Parameters.AddWithValue("data", DateTime.Now);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        arma.Add(new CL_Arma(dr));
                    }
                    dr.Close();
                    return arma;
                }
                else
                {
                    return arma;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// Deletes the armas row whose a_registro matches the given object. The other fields of
        /// objArma are not read. The method returns "OK" or the exception text.
        /// </summary>
        public static string excluirArma(CL_Arma objArma, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "DELETE FROM armas WHERE a_registro=@a_registro";
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("a_registro", objArma.a_registro);

            try
            {
                Conn.Open();
                // The method returns "OK" even when no row had that registro, because the affected
                // count is not checked.
                comm.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites every stored column of the armas row identified by objArma.a_registro with
        /// the object's values. The method returns "OK" or the exception text.
        /// </summary>
        public static string alterarArma(CL_Arma objArma, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // The connection is opened before the parameters are built. A failure while
                // converting a date still lands in the catch, and the finally block closes the
                // connection.
                Conn.Open();

                // The SET list covers every column except a_registro, which only selects the row.
                // Changing a registro goes through atualizaRegistro instead.
                const string sql = "UPDATE armas SET a_acabam=@a_acabam, a_arqreg=@a_arqreg, a_calibre=@a_calibre, a_capacida=@a_capacida, " +
                                   "a_cliant=@a_cliant, a_clicod=@a_clicod, a_dtnf=@a_dtnf, a_especie=@a_especie, a_funcion=@a_funcion, a_marca=@a_marca, " +
                                   "a_modelo=@a_modelo, a_nf=@a_nf, a_nrarma=@a_nrarma, a_origem=@a_origem, a_proprie=@a_proprie, a_qtdcano=@a_qtdcano, " +
                                   "a_qtdraia=@a_qtdraia, a_sinarm=@a_sinarm, a_sntraia=@a_sntraia, a_tamcano=@a_tamcano, a_validade=@a_validade, a_tpalma=@a_tpalma, " +
                                   "a_it=@a_it, a_cabo=@a_cabo, a_orgexp=@a_orgexp, a_dtaexp=@a_dtaexp, a_fornec=@a_fornec, a_cr=@a_cr, a_vctocr=@a_vctocr, " +
                                   "a_atividade=@a_atividade, a_boletim=@a_boletim, a_tparma=@a_tparma, a_categoria=@a_categoria, " +
                                   "a_guia=@a_guia, a_vctoguia=@a_vctoguia, a_tpguia=@a_tpguia,a_matricula=@a_matricula, a_filiacao=@a_filiacao " +
                                   "WHERE a_registro=@a_registro";

                NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);

                comm.Parameters.AddWithValue("a_acabam", objArma.a_acabam);
                comm.Parameters.AddWithValue("a_arqreg", objArma.a_arqreg);
                comm.Parameters.AddWithValue("a_calibre", objArma.a_calibre);
                comm.Parameters.AddWithValue("a_capacida", objArma.a_capacida);
                comm.Parameters.AddWithValue("a_cliant", objArma.a_cliant);
                comm.Parameters.AddWithValue("a_clicod", objArma.a_clicod);
                // a_dtnf becomes NULL when it is null or empty. a_validade, a_dtaexp and a_vctocr
                // below are checked only against the empty string before conversion.
                if(objArma.a_dtnf != null && objArma.a_dtnf != "")
                {
                    comm.Parameters.AddWithValue("a_dtnf", Convert.ToDateTime(objArma.a_dtnf));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_dtnf", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_especie", objArma.a_especie);
                comm.Parameters.AddWithValue("a_funcion", objArma.a_funcion);
                comm.Parameters.AddWithValue("a_marca", objArma.a_marca);
                comm.Parameters.AddWithValue("a_modelo", objArma.a_modelo);
                comm.Parameters.AddWithValue("a_nf", objArma.a_nf);
                comm.Parameters.AddWithValue("a_nrarma", objArma.a_nrarma);
                comm.Parameters.AddWithValue("a_origem", objArma.a_origem);
                comm.Parameters.AddWithValue("a_proprie", objArma.a_proprie);
                comm.Parameters.AddWithValue("a_qtdcano", objArma.a_qtdcano);
                comm.Parameters.AddWithValue("a_qtdraia", objArma.a_qtdraia);
                comm.Parameters.AddWithValue("a_registro", objArma.a_registro);
                comm.Parameters.AddWithValue("a_sinarm", objArma.a_sinarm);
                comm.Parameters.AddWithValue("a_sntraia", objArma.a_sntraia);
                comm.Parameters.AddWithValue("a_tamcano", objArma.a_tamcano);
                comm.Parameters.AddWithValue("a_tpalma", objArma.a_tpalma);
                if (objArma.a_validade != "")
                {
                    // Convert.ToDateTime parses with the current culture. Text it cannot parse
                    // throws, and the exception text is returned in place of "OK".
                    comm.Parameters.AddWithValue("a_validade", Convert.ToDateTime(objArma.a_validade));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_validade", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_it", objArma.a_it);
                comm.Parameters.AddWithValue("a_cabo", objArma.a_cabo);
                comm.Parameters.AddWithValue("a_orgexp", objArma.a_orgexp);
                if(objArma.a_dtaexp != "")
                {
                    comm.Parameters.AddWithValue("a_dtaexp", Convert.ToDateTime(objArma.a_dtaexp));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_dtaexp", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_fornec", objArma.a_fornec);
                comm.Parameters.AddWithValue("a_cr", objArma.a_cr);
                if (objArma.a_vctocr != "")
                {
                    comm.Parameters.AddWithValue("a_vctocr", Convert.ToDateTime(objArma.a_vctocr));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_vctocr", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_atividade", objArma.a_atividade);
                comm.Parameters.AddWithValue("a_boletim", objArma.a_boletim);
                comm.Parameters.AddWithValue("a_tparma", objArma.a_tparma);
                comm.Parameters.AddWithValue("a_categoria", objArma.a_categoria);
                comm.Parameters.AddWithValue("a_guia", objArma.a_guia);
                // a_vctoguia and a_filiacao are bound as the object holds them, with no
                // empty-string conversion.
                comm.Parameters.AddWithValue("a_vctoguia", objArma.a_vctoguia);
                comm.Parameters.AddWithValue("a_tpguia", objArma.a_tpguia);


                comm.Parameters.AddWithValue("a_filiacao", objArma.a_filiacao);
                comm.Parameters.AddWithValue("a_matricula", objArma.a_matricula);


                // "OK" is returned whether or not a row with that registro existed.
                comm.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }
                    
        /// <summary>
        /// Inserts a new armas row from objArma, including the caller-supplied a_registro. Dates
        /// are converted exactly as in alterarArma. The method returns "OK" or the exception text.
        /// </summary>
        public static string cadastrarArma(CL_Arma objArma, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                // The column list and the VALUES list are in the same order, so each placeholder
                // lands in the column of the same name. Adding a column means editing both lists
                // and adding a parameter.
                const string sql = "INSERT INTO armas (a_acabam, a_arqreg, a_calibre, a_capacida, a_cliant, a_clicod, a_dtnf, a_especie, a_funcion, a_marca, a_modelo, a_nf, a_nrarma, a_origem, " +
                                                      "a_proprie, a_qtdcano, a_qtdraia, a_registro, a_sinarm, a_sntraia, a_tamcano, a_tpalma, a_validade, a_it, a_cabo, a_orgexp, a_dtaexp, " +
                                                      "a_fornec, a_cr, a_vctocr, a_atividade, a_boletim, a_tparma, a_categoria, a_guia, a_vctoguia, a_tpguia, a_filiacao, a_matricula) " +
                                   "VALUES (@a_acabam, @a_arqreg, @a_calibre, @a_capacida, @a_cliant, @a_clicod, @a_dtnf, @a_especie, @a_funcion, @a_marca, @a_modelo, @a_nf, @a_nrarma, @a_origem, " +
                                             "@a_proprie, @a_qtdcano, @a_qtdraia, @a_registro, @a_sinarm, @a_sntraia, @a_tamcano, @a_tpalma, @a_validade, @a_it, @a_cabo, @a_orgexp, @a_dtaexp, " +
                                             "@a_fornec, @a_cr, @a_vctocr, @a_atividade, @a_boletim, @a_tparma, @a_categoria, @a_guia, @a_vctoguia, @a_tpguia, @a_filiacao, @a_matricula)";
                
                NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);

                comm.Parameters.AddWithValue("a_acabam", objArma.a_acabam);
                comm.Parameters.AddWithValue("a_arqreg", objArma.a_arqreg);
                comm.Parameters.AddWithValue("a_calibre", objArma.a_calibre);
                comm.Parameters.AddWithValue("a_capacida", objArma.a_capacida);
                comm.Parameters.AddWithValue("a_cliant", objArma.a_cliant);
                comm.Parameters.AddWithValue("a_clicod", objArma.a_clicod);
                // Empty date strings become NULL, and a_dtnf is also NULL when it is null. Other
                // text is parsed with the current culture, and a parse failure returns the
                // exception text.
                if (objArma.a_dtnf != null && objArma.a_dtnf != "")
                {
                    comm.Parameters.AddWithValue("a_dtnf", Convert.ToDateTime(objArma.a_dtnf));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_dtnf", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_especie", objArma.a_especie);
                comm.Parameters.AddWithValue("a_funcion", objArma.a_funcion);
                comm.Parameters.AddWithValue("a_marca", objArma.a_marca);
                comm.Parameters.AddWithValue("a_modelo", objArma.a_modelo);
                comm.Parameters.AddWithValue("a_nf", objArma.a_nf);
                comm.Parameters.AddWithValue("a_nrarma", objArma.a_nrarma);
                comm.Parameters.AddWithValue("a_origem", objArma.a_origem);
                comm.Parameters.AddWithValue("a_proprie", objArma.a_proprie);
                comm.Parameters.AddWithValue("a_qtdcano", objArma.a_qtdcano);
                comm.Parameters.AddWithValue("a_qtdraia", objArma.a_qtdraia);
                comm.Parameters.AddWithValue("a_registro", objArma.a_registro);
                comm.Parameters.AddWithValue("a_sinarm", objArma.a_sinarm);
                comm.Parameters.AddWithValue("a_sntraia", objArma.a_sntraia);
                comm.Parameters.AddWithValue("a_tamcano", objArma.a_tamcano);
                comm.Parameters.AddWithValue("a_tpalma", objArma.a_tpalma);
                if (objArma.a_validade != "")
                {
                    comm.Parameters.AddWithValue("a_validade", Convert.ToDateTime(objArma.a_validade));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_validade", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_it", objArma.a_it);
                comm.Parameters.AddWithValue("a_cabo", objArma.a_cabo);
                comm.Parameters.AddWithValue("a_orgexp", objArma.a_orgexp);
                if (objArma.a_dtaexp != "")
                {
                    comm.Parameters.AddWithValue("a_dtaexp", Convert.ToDateTime(objArma.a_dtaexp));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_dtaexp", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_fornec", objArma.a_fornec);
                comm.Parameters.AddWithValue("a_cr", objArma.a_cr);
                if (objArma.a_vctocr != "")
                {
                    comm.Parameters.AddWithValue("a_vctocr", Convert.ToDateTime(objArma.a_vctocr));
                }
                else
                {
                    comm.Parameters.AddWithValue("a_vctocr", DBNull.Value);
                }
                comm.Parameters.AddWithValue("a_atividade", objArma.a_atividade);
                comm.Parameters.AddWithValue("a_boletim", objArma.a_boletim);
                comm.Parameters.AddWithValue("a_tparma", objArma.a_tparma);
                comm.Parameters.AddWithValue("a_categoria", objArma.a_categoria);
                comm.Parameters.AddWithValue("a_guia", objArma.a_guia);
                comm.Parameters.AddWithValue("a_vctoguia", objArma.a_vctoguia);
                comm.Parameters.AddWithValue("a_tpguia", objArma.a_tpguia);
                
                comm.Parameters.AddWithValue("a_filiacao", objArma.a_filiacao);
                comm.Parameters.AddWithValue("a_matricula", objArma.a_matricula);

                comm.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Looks up one weapon by exact registro, together with its particip columns.
        /// </summary>
        public static CL_Arma buscaArma(string a_registro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "SELECT * FROM armas LEFT JOIN particip ON a_clicod=p_cod WHERE a_registro=@a_registro";
            NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);
            comm.Parameters.AddWithValue("a_registro", a_registro);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    // Only the first row is read. Any further rows with the same registro are
                    // ignored.
                    if (dr.Read())
                    {
                        return new CL_Arma(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Null is returned both when nothing matches and, from the catch, when the
                    // query throws, so callers cannot tell those cases apart.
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
                // The reader is not closed on the return paths. Closing the connection here ends
                // it along with the connection.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
