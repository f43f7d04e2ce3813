/*
 * Reads and writes rows of the PostgreSQL table bico through Npgsql, where a row is identified by
 * b_cod together with b_data and is mapped to or from CL_Bico. Every method follows the same
 * sequence: pass the caller's con string to DB_Funcoes.DesmontaConexao, rebuild the inherited
 * CONEXAO with Conexao.montaDAO, store a new connection in the static Conn, run parameterised SQL
 * and close Conn in finally. Failures inside each try block are logged through
 * DB_Funcoes.gravaErro and turned into a return value (null, false or the exception text) rather
 * than thrown. atualizarBicos is the only method that groups several writes into one transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods for the bico table; the connection string CONEXAO is inherited
    /// from Conexao and rebuilt on every call.
    /// </summary>
    public class DB_Bico : Conexao
    {
        /// <summary>
        /// Shared by every method of the class and replaced at the start of each call; the finally
        /// blocks close whatever connection it holds at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns one bico row for nBico, or null when no row matches or the query fails. With a
        /// date, only that day's row can match; without one, rows come newest first and only the
        /// first is read, so rows dated 10 and 12 March for bico 3 give the 12 March row.
        /// </summary>
        public static CL_Bico buscaBico(int nBico, DateTime data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string query = "SELECT * FROM bico WHERE b_cod=@nbico";        

            // The date filter is skipped when the date prints as 01/01/0001, which is how
            // DateTime.MinValue, the default DateTime, shows in cultures using that short pattern;
            // passing that value therefore yields the latest row.
            if (data.ToShortDateString() != "01/01/0001")
            {
                query += " AND b_data=@data";
            }

            // Descending order is what makes the single Read below return the most recent date
            // when no date filter was added.
            query += " ORDER BY b_data DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(query, Conn);
            cmd.Parameters.AddWithValue("nbico", nBico);
            cmd.Parameters.AddWithValue("data", data);

            try
            {

                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    // Only the first row of the reader becomes a CL_Bico; any further rows are
                    // ignored.
                    if (rs.Read())
                        return new CL_Bico(rs);
                    else
                        return null;
                }
                else
                {
                    return null;
                }
                
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failed query looks the same to the
                // caller as a missing row.
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Writes, in one transaction, every item of objListMovest whose bico has b_tipo
        /// "FECHAMENTO"; other items are skipped. Returns "OK" after the commit, also for an empty
        /// list, or "ERRO: " plus the exception text after a rollback.
        /// </summary>
        public static string atualizarBicos(List<CL_Movest> objListMovest, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened before the try block, so a failure to open or to begin the
            // transaction reaches the caller as an exception and not as an ERRO string.
            Conn.Open();

            NpgsqlTransaction transaction;
            transaction = Conn.BeginTransaction();
            
            try
            {
                foreach (CL_Movest objMovest in objListMovest)
                {
                    // Reads objMovest.est.bico; a null est or bico throws, which rolls back every
                    // write made earlier in the loop.
                    if (objMovest.est.bico.b_tipo == "FECHAMENTO")
                    {

                        // A b_altera of 0 selects an INSERT of all 24 columns; any other value
                        // selects an UPDATE of the row with the same b_cod and b_data.
                        if (objMovest.est.bico.b_altera == 0)
                        {
                            NpgsqlCommand cmdM = new NpgsqlCommand("INSERT INTO bico(b_cod, b_data, b_abre, b_fecha, b_fechapar, b_estcod, b_tanque, b_aferic, b_venda, b_calc, b_trancar, b_abertura, b_compra, b_disponi, b_estescri, b_qtdperda, b_qtdganho, b_fechafis, b_nrinterv, b_motivo,b_nomeint, b_cnpjint, b_cpfint, b_bomba) VALUES" +
                                "(@b_cod, @b_data, @b_abre, @b_fecha, @b_fechapar, @b_estcod, @b_tanque, @b_aferic, @b_venda, @b_calc, @b_trancar, @b_abertura, @b_compra, @b_disponi, @b_estescri, @b_qtdperda, @b_qtdganho, @b_fechafis, @b_nrinterv, @b_motivo, @b_nomeint, @b_cnpjint, @b_cpfint, @b_bomba)", Conn);

                            cmdM.Parameters.AddWithValue("b_cod", objMovest.est.bico.b_cod);
                            cmdM.Parameters.AddWithValue("b_data", objMovest.est.bico.b_data);
                            cmdM.Parameters.AddWithValue("b_abre", objMovest.est.bico.b_abre);
                            cmdM.Parameters.AddWithValue("b_fecha", objMovest.est.bico.b_fecha);
                            cmdM.Parameters.AddWithValue("b_fechapar", objMovest.est.bico.b_fechapar);
                            cmdM.Parameters.AddWithValue("b_estcod", objMovest.est.bico.b_estcod);
                            cmdM.Parameters.AddWithValue("b_tanque", objMovest.est.bico.b_tanque);
                            cmdM.Parameters.AddWithValue("b_aferic", objMovest.est.bico.b_aferic);
                            cmdM.Parameters.AddWithValue("b_venda", objMovest.est.bico.b_venda);
                            cmdM.Parameters.AddWithValue("b_calc", objMovest.est.bico.b_calc);
                            cmdM.Parameters.AddWithValue("b_trancar", objMovest.est.bico.b_trancar);
                            cmdM.Parameters.AddWithValue("b_abertura", objMovest.est.bico.b_abertura);
                            cmdM.Parameters.AddWithValue("b_compra", objMovest.est.bico.b_compra);
                            cmdM.Parameters.AddWithValue("b_disponi", objMovest.est.bico.b_disponi);
                            cmdM.Parameters.AddWithValue("b_estescri", objMovest.est.bico.b_estescri);
                            cmdM.Parameters.AddWithValue("b_qtdperda", objMovest.est.bico.b_qtdperda);
                            cmdM.Parameters.AddWithValue("b_qtdganho", objMovest.est.bico.b_qtdganho);
                            cmdM.Parameters.AddWithValue("b_fechafis", objMovest.est.bico.b_fechafis);
                            cmdM.Parameters.AddWithValue("b_nrinterv", objMovest.est.bico.b_nrinterv);
                            cmdM.Parameters.AddWithValue("b_motivo", objMovest.est.bico.b_motivo);
                            cmdM.Parameters.AddWithValue("b_nomeint", objMovest.est.bico.b_nomeint);
                            cmdM.Parameters.AddWithValue("b_cnpjint", objMovest.est.bico.b_cnpjint);
                            cmdM.Parameters.AddWithValue("b_cpfint", objMovest.est.bico.b_cpfint);
                            cmdM.Parameters.AddWithValue("b_bomba", objMovest.est.bico.b_bomba);

                            // Runs the INSERT; the scalar result is discarded, and a database
                            // error jumps to the catch, undoing the whole batch.
                            cmdM.ExecuteScalar();
                        }
                        else
                        {
                            // b_cod and b_data appear only in the WHERE clause, so this branch
                            // never moves a row to another key; when no row matches, nothing is
                            // written and no error is raised.
                            NpgsqlCommand cmdM = new NpgsqlCommand("UPDATE bico SET b_abre=@b_abre, b_fecha=@b_fecha, b_fechapar=@b_fechapar, b_estcod=@b_estcod, b_tanque=@b_tanque, b_aferic=@b_aferic, b_venda=@b_venda, b_calc=@b_calc," +
                                "b_trancar=@b_trancar, b_abertura=@b_abertura, b_compra=@b_compra, b_disponi=@b_disponi, b_estescri=@b_estescri, b_qtdperda=@b_qtdperda, b_qtdganho=@b_qtdganho, b_fechafis=@b_fechafis," +
                                "b_nrinterv=@b_nrinterv, b_motivo=@b_motivo, b_nomeint=@b_nomeint, b_cnpjint=@b_cnpjint, b_cpfint=@b_cpfint, b_bomba=@b_bomba " +
                                "WHERE b_cod=@b_cod AND b_data=@b_data", Conn);

                            cmdM.Parameters.AddWithValue("b_cod", objMovest.est.bico.b_cod);
                            cmdM.Parameters.AddWithValue("b_data", objMovest.est.bico.b_data);
                            cmdM.Parameters.AddWithValue("b_abre", objMovest.est.bico.b_abre);
                            cmdM.Parameters.AddWithValue("b_fecha", objMovest.est.bico.b_fecha);
                            cmdM.Parameters.AddWithValue("b_fechapar", objMovest.est.bico.b_fechapar);
                            cmdM.Parameters.AddWithValue("b_estcod", objMovest.est.bico.b_estcod);
                            cmdM.Parameters.AddWithValue("b_tanque", objMovest.est.bico.b_tanque);
                            cmdM.Parameters.AddWithValue("b_aferic", objMovest.est.bico.b_aferic);
                            cmdM.Parameters.AddWithValue("b_venda", objMovest.est.bico.b_venda);
                            cmdM.Parameters.AddWithValue("b_calc", objMovest.est.bico.b_calc);
                            cmdM.Parameters.AddWithValue("b_trancar", objMovest.est.bico.b_trancar);
                            cmdM.Parameters.AddWithValue("b_abertura", objMovest.est.bico.b_abertura);
                            cmdM.Parameters.AddWithValue("b_compra", objMovest.est.bico.b_compra);
                            cmdM.Parameters.AddWithValue("b_disponi", objMovest.est.bico.b_disponi);
                            cmdM.Parameters.AddWithValue("b_estescri", objMovest.est.bico.b_estescri);
                            cmdM.Parameters.AddWithValue("b_qtdperda", objMovest.est.bico.b_qtdperda);
                            cmdM.Parameters.AddWithValue("b_qtdganho", objMovest.est.bico.b_qtdganho);
                            cmdM.Parameters.AddWithValue("b_fechafis", objMovest.est.bico.b_fechafis);
                            cmdM.Parameters.AddWithValue("b_nrinterv", objMovest.est.bico.b_nrinterv);
                            cmdM.Parameters.AddWithValue("b_motivo", objMovest.est.bico.b_motivo);
                            cmdM.Parameters.AddWithValue("b_nomeint", objMovest.est.bico.b_nomeint);
                            cmdM.Parameters.AddWithValue("b_cnpjint", objMovest.est.bico.b_cnpjint);
                            cmdM.Parameters.AddWithValue("b_cpfint", objMovest.est.bico.b_cpfint);
                            cmdM.Parameters.AddWithValue("b_bomba", objMovest.est.bico.b_bomba);

                            cmdM.ExecuteScalar();

                        }
                    }
                }            

                // Reached only when every command in the loop succeeded; the commit makes all
                // inserts and updates visible together.
                transaction.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Undoes the writes of all items processed before the failing one, so the batch is
                // applied completely or not at all.
                transaction.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                // Unlike the single-row methods below, the text returned here starts with "ERRO:
                // ", which callers can test for.
                return "ERRO: "+ ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
    
        /// <summary>
        /// Returns the bico rows for est_cod on that exact date, ordered by b_cod; an empty list
        /// means no match and null means the query failed.
        /// </summary>
        public static List<CL_Bico> listarbicosCombData(string est_cod, DateTime data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM bico WHERE b_estcod=@est_cod AND b_data=@data ORDER by b_cod", Conn);
            cmd.Parameters.AddWithValue("est_cod", est_cod);
            cmd.Parameters.AddWithValue("data", data);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    List<CL_Bico> listaBicos = new List<CL_Bico>();

                    while (rs.Read())
                    {
                        listaBicos.Add(new CL_Bico(rs));
                    }

                    return listaBicos;
                }
                else
                {
                    return new List<CL_Bico>();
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
                    Conn.Close();
            }
        }

        public static List<CL_Bico> listarTodosBicos(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Returns one row per distinct combination of b_cod, b_estcod, b_tanque, est_nome and
            // est_pcven, which collapses the per-date rows of each bico. The LEFT JOIN keeps a
            // bico whose b_estcod has no match in est, with est_nome and est_pcven coming back as
            // NULL.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT b_cod, b_estcod, b_tanque, est_nome, est_pcven FROM bico LEFT JOIN est ON b_estcod=est_cod " +
                "GROUP BY b_cod, b_estcod, b_tanque, est_nome, est_pcven ORDER BY b_cod", Conn);           

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    List<CL_Bico> listaBicos = new List<CL_Bico>();

                    while (rs.Read())
                    {
                        // Only the five selected columns are filled; NULL numbers become 0 or
                        // 0.00, and NULL text becomes an empty string because DBNull.ToString()
                        // returns "".
                        listaBicos.Add( new CL_Bico
                        {
                            b_cod = rs["b_cod"] is DBNull ? 0 : Convert.ToInt32(rs["b_cod"]),
                            b_estcod = rs["b_estcod"].ToString().Trim(),
                            b_tanque = rs["b_tanque"] is DBNull ? 0 : Convert.ToInt32(rs["b_tanque"]),
                            b_estnome = rs["est_nome"].ToString().Trim(),
                            b_estpcven = rs["est_pcven"] is DBNull ? 0.00 : Convert.ToDouble(rs["est_pcven"])
                        });
                    }

                    return listaBicos;
                }
                else
                {
                    // Unlike listarbicosCombData and listar, an empty result yields null here, the
                    // same value as a failed query.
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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// True when at least one row exists for bico on that date; false both when none exists and
        /// when the query fails, so false alone doesn't prove absence.
        /// </summary>
        public static bool existeData(DateTime data, int bico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM bico WHERE b_cod=@nbico AND b_data=@data", Conn);
            cmd.Parameters.AddWithValue("nbico", bico);
            cmd.Parameters.AddWithValue("data", data);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the row with objBico's b_cod and b_data. Returns "OK" even when no row matched;
        /// on failure returns the raw exception text, without the "ERRO: " prefix that
        /// atualizarBicos uses.
        /// </summary>
        public static string excluiBico(CL_Bico objBico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM bico WHERE b_cod=@b_cod AND b_data=@b_data", Conn);
                cmd.Parameters.AddWithValue("b_cod", objBico.b_cod);
                cmd.Parameters.AddWithValue("b_data", objBico.b_data);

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Overwrites every column except b_cod and b_data of the row with objBico's key; returns
        /// "OK" even when no row matched. The column list matches the UPDATE branch of
        /// atualizarBicos, so a column change must be made in both places.
        /// </summary>
        public static string alteraBico(CL_Bico objBico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE bico SET b_abre=@b_abre, b_fecha=@b_fecha, b_fechapar=@b_fechapar, b_estcod=@b_estcod, b_tanque=@b_tanque, b_aferic=@b_aferic, b_venda=@b_venda, b_calc=@b_calc,"+
                    "b_trancar=@b_trancar, b_abertura=@b_abertura, b_compra=@b_compra, b_disponi=@b_disponi, b_estescri=@b_estescri, b_qtdperda=@b_qtdperda, b_qtdganho=@b_qtdganho, b_fechafis=@b_fechafis,"+ 
                    "b_nrinterv=@b_nrinterv, b_motivo=@b_motivo, b_nomeint=@b_nomeint, b_cnpjint=@b_cnpjint, b_cpfint=@b_cpfint, b_bomba=@b_bomba "+
                    "WHERE b_cod=@b_cod AND b_data=@b_data", Conn);

                cmd.Parameters.AddWithValue("b_cod", objBico.b_cod);
                cmd.Parameters.AddWithValue("b_data", objBico.b_data);
                cmd.Parameters.AddWithValue("b_abre", objBico.b_abre);
                cmd.Parameters.AddWithValue("b_fecha", objBico.b_fecha);
                cmd.Parameters.AddWithValue("b_fechapar", objBico.b_fechapar);
                cmd.Parameters.AddWithValue("b_estcod", objBico.b_estcod);
                cmd.Parameters.AddWithValue("b_tanque", objBico.b_tanque);
                cmd.Parameters.AddWithValue("b_aferic", objBico.b_aferic);
                cmd.Parameters.AddWithValue("b_venda", objBico.b_venda);
                cmd.Parameters.AddWithValue("b_calc", objBico.b_calc);
                cmd.Parameters.AddWithValue("b_trancar", objBico.b_trancar);
                cmd.Parameters.AddWithValue("b_abertura", objBico.b_abertura);
                cmd.Parameters.AddWithValue("b_compra", objBico.b_compra);
                cmd.Parameters.AddWithValue("b_disponi", objBico.b_disponi);
                cmd.Parameters.AddWithValue("b_estescri", objBico.b_estescri);
                cmd.Parameters.AddWithValue("b_qtdperda", objBico.b_qtdperda);
                cmd.Parameters.AddWithValue("b_qtdganho", objBico.b_qtdganho);
                cmd.Parameters.AddWithValue("b_fechafis", objBico.b_fechafis);
                cmd.Parameters.AddWithValue("b_nrinterv", objBico.b_nrinterv);
                cmd.Parameters.AddWithValue("b_motivo", objBico.b_motivo);                                              
                cmd.Parameters.AddWithValue("b_nomeint", objBico.b_nomeint);
                cmd.Parameters.AddWithValue("b_cnpjint", objBico.b_cnpjint);
                cmd.Parameters.AddWithValue("b_cpfint", objBico.b_cpfint);
                cmd.Parameters.AddWithValue("b_bomba", objBico.b_bomba);               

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Inserts objBico as a new row with all 24 columns and returns "OK", or the exception text
        /// when the database rejects it. The column list matches the INSERT branch of
        /// atualizarBicos, so both must change together.
        /// </summary>
        public static string cadastraBico(CL_Bico objBico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO bico(b_cod, b_data, b_abre, b_fecha, b_fechapar, b_estcod, b_tanque, b_aferic, b_venda, b_calc, b_trancar, b_abertura, b_compra, b_disponi, b_estescri, b_qtdperda, b_qtdganho, b_fechafis, b_nrinterv, b_motivo,b_nomeint, b_cnpjint, b_cpfint, b_bomba) VALUES" +
                    "(@b_cod, @b_data, @b_abre, @b_fecha, @b_fechapar, @b_estcod, @b_tanque, @b_aferic, @b_venda, @b_calc, @b_trancar, @b_abertura, @b_compra, @b_disponi, @b_estescri, @b_qtdperda, @b_qtdganho, @b_fechafis, @b_nrinterv, " +
                    "@b_motivo, @b_nomeint, @b_cnpjint, @b_cpfint, @b_bomba)", Conn);

                cmd.Parameters.AddWithValue("b_cod", objBico.b_cod);
                cmd.Parameters.AddWithValue("b_data", objBico.b_data);
                cmd.Parameters.AddWithValue("b_abre", objBico.b_abre);
                cmd.Parameters.AddWithValue("b_fecha", objBico.b_fecha);
                cmd.Parameters.AddWithValue("b_fechapar", objBico.b_fechapar);
                cmd.Parameters.AddWithValue("b_estcod", objBico.b_estcod);
                cmd.Parameters.AddWithValue("b_tanque", objBico.b_tanque);
                cmd.Parameters.AddWithValue("b_aferic", objBico.b_aferic);
                cmd.Parameters.AddWithValue("b_venda", objBico.b_venda);
                cmd.Parameters.AddWithValue("b_calc", objBico.b_calc);
                cmd.Parameters.AddWithValue("b_trancar", objBico.b_trancar);
                cmd.Parameters.AddWithValue("b_abertura", objBico.b_abertura);
                cmd.Parameters.AddWithValue("b_compra", objBico.b_compra);
                cmd.Parameters.AddWithValue("b_disponi", objBico.b_disponi);
                cmd.Parameters.AddWithValue("b_estescri", objBico.b_estescri);
                cmd.Parameters.AddWithValue("b_qtdperda", objBico.b_qtdperda);
                cmd.Parameters.AddWithValue("b_qtdganho", objBico.b_qtdganho);
                cmd.Parameters.AddWithValue("b_fechafis", objBico.b_fechafis);
                cmd.Parameters.AddWithValue("b_nrinterv", objBico.b_nrinterv);
                cmd.Parameters.AddWithValue("b_motivo", objBico.b_motivo);
                cmd.Parameters.AddWithValue("b_nomeint", objBico.b_nomeint);
                cmd.Parameters.AddWithValue("b_cnpjint", objBico.b_cnpjint);
                cmd.Parameters.AddWithValue("b_cpfint", objBico.b_cpfint);
                cmd.Parameters.AddWithValue("b_bomba", objBico.b_bomba);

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns every row of one bico, oldest date first; an empty list when none exist and null
        /// when the query fails.
        /// </summary>
        public static List<CL_Bico> listar(int bico, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = BANCO.Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string query = "SELECT * FROM bico WHERE b_cod=@b_cod";

            query += " ORDER BY b_data";

            List<CL_Bico> retorno = new List<CL_Bico>();

            NpgsqlCommand cmd = new NpgsqlCommand(query, Conn);
            cmd.Parameters.AddWithValue("b_cod", bico);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = cmd.ExecuteReader();

                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        retorno.Add(new CL_Bico(rs));
                    }

                    // Closing the reader here is not needed for correctness, since closing Conn in
                    // finally also ends the reader on every path.
                    rs.Close();

                    return retorno;
                }
                else
                {
                    return retorno;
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
                    Conn.Close();
            }
        }
    }
}
