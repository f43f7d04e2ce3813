/*
 * Reads and writes rows of the movtef table in PostgreSQL through Npgsql: it inserts a row, lists
 * rows joined with forma_pgto, updates a row by id and finds the row for a document. Each method
 * first turns con into the shared Conexao.CONEXAO through DB_Funcoes.DesmontaConexao and
 * Conexao.montaDAO, and puts a new connection in the static Conn. It then runs one parameterized
 * command and closes Conn in finally if it is open. Errors go to DB_Funcoes.gravaErro. The write
 * methods then return the exception text as their result, and the read methods return null.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Movtef:Conexao
    {
        /// <summary>
        /// Static, so every method and every caller shares it, and each call replaces it with a new
        /// connection before it is opened.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns "OK - " followed by the t_id the database gave the new row, for example "OK -
        /// 1532". On failure it returns a Portuguese message or the exception text, so callers must
        /// check the "OK" prefix before parsing the id.
        /// </summary>
        public static string gravaTef(CL_Movtef objMovtef, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // t_id is not in the column list; RETURNING t_id makes the INSERT send back the id
                // as a one-row result, which is why the command is run with ExecuteReader.
                NpgsqlCommand comando = new NpgsqlCommand(@"INSERT INTO movtef(t_data, t_hora, t_doc, t_serie, t_moddoc, t_clicod, t_doccli, t_band, t_cnpjpag, t_caut, t_nsu, t_lincorte, t_lintotal, t_crecibo, t_formapgt, t_vlrpago,t_creciboestab, t_autorizado, t_motivo, t_recresumido, t_adquirente, t_controle, t_validado, t_transname, t_dttrans, t_idpos, t_emissor) VALUES (@t_data, @t_hora, @t_doc, @t_serie, @t_moddoc, @t_clicod, @t_doccli, @t_band, @t_cnpjpag, @t_caut, @t_nsu, @t_lincorte, @t_lintotal, @t_crecibo, @t_formapgt, @t_vlrpago,@t_creciboestab, @t_autorizado, @t_motivo, @t_recresumido, @t_adquirente, @t_controle, @t_validado, @t_transname, @t_dttrans, @t_idpos, @t_emissor) RETURNING t_id", Conn);
                comando.Parameters.AddWithValue("t_data", objMovtef.t_data);
                comando.Parameters.AddWithValue("t_hora", objMovtef.t_hora);
                comando.Parameters.AddWithValue("t_doc", objMovtef.t_doc);
                comando.Parameters.AddWithValue("t_serie", objMovtef.t_serie);
                comando.Parameters.AddWithValue("t_moddoc", objMovtef.t_moddoc);
                comando.Parameters.AddWithValue("t_clicod", objMovtef.t_clicod);
                comando.Parameters.AddWithValue("t_doccli", objMovtef.t_doccli);
                comando.Parameters.AddWithValue("t_band", objMovtef.t_band);
                comando.Parameters.AddWithValue("t_cnpjpag", objMovtef.t_cnpjpag);
                comando.Parameters.AddWithValue("t_caut", objMovtef.t_caut);
                comando.Parameters.AddWithValue("t_nsu", objMovtef.t_nsu);
                comando.Parameters.AddWithValue("t_lincorte", objMovtef.t_lincorte);
                comando.Parameters.AddWithValue("t_lintotal", objMovtef.t_lintotal);
                comando.Parameters.AddWithValue("t_crecibo", objMovtef.t_crecibo);
                comando.Parameters.AddWithValue("t_formapgt", objMovtef.t_formapgt);
                comando.Parameters.AddWithValue("t_vlrpago", objMovtef.t_vlrpago);
                comando.Parameters.AddWithValue("t_creciboestab", objMovtef.t_creciboestab);
                comando.Parameters.AddWithValue("t_autorizado", objMovtef.t_autorizado);
                comando.Parameters.AddWithValue("t_motivo", objMovtef.t_motivo);
                comando.Parameters.AddWithValue("t_recresumido", objMovtef.t_recresumido);
                comando.Parameters.AddWithValue("t_adquirente", objMovtef.t_adquirente);
                comando.Parameters.AddWithValue("t_controle", objMovtef.t_controle);
                comando.Parameters.AddWithValue("t_validado", objMovtef.t_validado);
                comando.Parameters.AddWithValue("t_transname", objMovtef.t_transname);
                comando.Parameters.AddWithValue("t_dttrans", objMovtef.t_dttrans);
                comando.Parameters.AddWithValue("t_idpos", objMovtef.t_idpos);
                comando.Parameters.AddWithValue("t_emissor", objMovtef.t_emissor);

                // An INSERT with RETURNING gives one row when it succeeds. The two message
                // branches only cover a result that unexpectedly has no row, because a rejected
                // insert throws and lands in the catch block.
                NpgsqlDataReader dr = comando.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return "OK - " + dr["t_id"].ToString().Trim();
                    }
                    else
                    {
                        return "Não foi possível identificar o próximo ID do TEF";
                    }
                }
                else
                {
                    return "Não foi possível salvar os dados do TEF";
                }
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
        /// Returns movtef rows with t_autorizado '0' whose t_data lies between dataI and dataF,
        /// with both ends included. The result is an empty list when nothing matches and null when
        /// an error was logged.
        /// </summary>
        public static List<CL_Movtef> listar(DateTime dataI, DateTime dataF, String tipo, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                String sql = "SELECT * FROM movtef LEFT JOIN forma_pgto ON t_formapgt=f_codigo WHERE t_data>=@dataI AND t_data<=@dataF AND t_autorizado='0'";
                // tipo "T" means no filter on t_validado; any other value must equal t_validado
                // exactly. The tipo parameter is still added below even when the SQL does not use
                // it.
                if (tipo != "T")
                {
                    sql += " AND t_validado=@tipo";
                }
                // Newest rows first, as long as higher t_id values belong to later inserts.
                sql += " ORDER BY t_id DESC";

                List<CL_Movtef> lista = new List<CL_Movtef>();
                NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
                comando.Parameters.AddWithValue("dataI", dataI);
                comando.Parameters.AddWithValue("dataF", dataF);
                comando.Parameters.AddWithValue("tipo", tipo);

                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        CL_Movtef objMovtef = new CL_Movtef(dr);
                        // Because of the LEFT JOIN, a payment code with no forma_pgto row gives a
                        // DBNull f_descri, and DBNull.ToString() is an empty string, so
                        // t_formanome becomes "" rather than failing.
                        objMovtef.t_formanome = dr["f_descri"].ToString().Trim();

                        lista.Add(objMovtef);
                    }
                    dr.Close();

                    return lista;
                }

                // Reached when the query matched no rows, so the caller gets the empty list
                // created above.
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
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
        /// Finds the row by objMovtef.t_id and overwrites every column except t_data, t_hora,
        /// t_doc, t_serie, t_moddoc and t_clicod, which keep their inserted values. It returns
        /// "OK", or the exception text after logging it.
        /// </summary>
        public static string alteraTef(CL_Movtef objMovtef, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand(@"UPDATE movtef SET t_doccli=@t_doccli, t_band=@t_band, t_cnpjpag=@t_cnpjpag, t_caut=@t_caut, t_nsu=@t_nsu, t_lincorte=@t_lincorte, t_lintotal=@t_lintotal, t_crecibo=@t_crecibo, t_formapgt=@t_formapgt, t_vlrpago=@t_vlrpago, t_creciboestab=@t_creciboestab, t_autorizado=@t_autorizado, t_motivo=@t_motivo, t_recresumido=@t_recresumido, t_adquirente=@t_adquirente, t_controle=@t_controle, t_validado=@t_validado, t_transname=@t_transname, t_dttrans=@t_dttrans, t_idpos=@t_idpos, t_emissor=@t_emissor WHERE t_id=@t_id", Conn);
                comando.Parameters.AddWithValue("t_doccli", objMovtef.t_doccli);
                comando.Parameters.AddWithValue("t_band", objMovtef.t_band);
                comando.Parameters.AddWithValue("t_cnpjpag", objMovtef.t_cnpjpag);
                comando.Parameters.AddWithValue("t_caut", objMovtef.t_caut);
                comando.Parameters.AddWithValue("t_nsu", objMovtef.t_nsu);
                comando.Parameters.AddWithValue("t_lincorte", objMovtef.t_lincorte);
                comando.Parameters.AddWithValue("t_lintotal", objMovtef.t_lintotal);
                comando.Parameters.AddWithValue("t_crecibo", objMovtef.t_crecibo);
                comando.Parameters.AddWithValue("t_formapgt", objMovtef.t_formapgt);
                comando.Parameters.AddWithValue("t_vlrpago", objMovtef.t_vlrpago);
                comando.Parameters.AddWithValue("t_creciboestab", objMovtef.t_creciboestab);
                comando.Parameters.AddWithValue("t_autorizado", objMovtef.t_autorizado);
                comando.Parameters.AddWithValue("t_motivo", objMovtef.t_motivo);
                comando.Parameters.AddWithValue("t_recresumido", objMovtef.t_recresumido);
                comando.Parameters.AddWithValue("t_adquirente", objMovtef.t_adquirente);
                comando.Parameters.AddWithValue("t_controle", objMovtef.t_controle);
                comando.Parameters.AddWithValue("t_id", objMovtef.t_id);
                comando.Parameters.AddWithValue("t_validado", objMovtef.t_validado);
                comando.Parameters.AddWithValue("t_transname", objMovtef.t_transname);
                comando.Parameters.AddWithValue("t_dttrans", objMovtef.t_dttrans);
                comando.Parameters.AddWithValue("t_idpos", objMovtef.t_idpos);
                comando.Parameters.AddWithValue("t_emissor", objMovtef.t_emissor);

                // The number of affected rows is not checked, so a t_id that matches no row still
                // returns "OK".
                comando.ExecuteReader();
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
        /// Finds the movtef row for a document by matching nf_nota, nf_serie and nf_moddoc of
        /// objMovnf against t_doc, t_serie and t_moddoc. Only rows with t_autorizado '0' count. It
        /// returns null when nothing matches or when an error was logged.
        /// </summary>
        public static CL_Movtef buscaReciboTef(CL_Movnf objMovnf, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // There is no ORDER BY, so when several rows match, the query does not decide which
            // one is read first and returned.
            NpgsqlCommand comando = new NpgsqlCommand(@"SELECT * FROM movtef WHERE t_doc=@nf_nota AND t_serie=@nf_serie AND t_moddoc=@nf_moddoc AND t_autorizado='0'", Conn);
            comando.Parameters.AddWithValue("nf_nota", objMovnf.nf_nota);
            comando.Parameters.AddWithValue("nf_serie", objMovnf.nf_serie);
            comando.Parameters.AddWithValue("nf_moddoc", objMovnf.nf_moddoc);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Only the first row is mapped; any further matching rows are ignored.
                        return new CL_Movtef(dr);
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
                {
                    Conn.Close();
                }
            }
        }
    }
}
