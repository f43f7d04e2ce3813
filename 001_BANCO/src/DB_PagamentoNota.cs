/*
 * Reads and writes payment entries of the pagamento_nota table in PostgreSQL through Npgsql, for
 * cash closing, receipts, notes and cash balances. Every method first passes the caller's
 * connection text to DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with montaDAO, and
 * stores a new connection in the shared static Conn, which its finally block closes. Query methods
 * return an empty list when nothing matches, and null after logging an error through
 * DB_Funcoes.gravaErro. Write methods return "OK" (gravaForma appends the new id) or the exception
 * text. alteraFora and excluiLcto change the linked movim rows and the payment inside one
 * transaction, so both tables change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Derives from Conexao, which is why CONEXAO can be named without a class prefix when each
    /// method creates its connection.
    /// </summary>
    public class DB_PagamentoNota : Conexao
    {
        /// <summary>
        /// A single static slot shared by every method of the class; each call overwrites it with a
        /// fresh connection before use, so it only ever refers to the connection of the latest
        /// call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }// objeto de conexão para todos os métodos da classe

        // método para pegar os lançamentos para fazer o fechamento de caixa
        public static List<CL_PagamentoNota> listar(DateTime dataI, DateTime dataF, Int32 forma, Int32 usuario, Int32 idfechamento, Int32 ccusto, string tipo, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            // The connection string is rebuilt after DesmontaConexao has processed con, and Conn
            // is created from the result on the next line, so these steps must keep this order.
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOINs attach payment form, participant, user, cash closing and TEF data
            // without dropping payments that lack a match; the always-true p_id>=0 lets every
            // optional filter below be appended with a leading AND.
            string SQL = "SELECT * FROM pagamento_nota pn LEFT JOIN forma_pgto ON p_forma=f_codigo LEFT JOIN particip pa ON pn.p_cliente=pa.p_cod LEFT JOIN dalbetor ON p_usuario=u_codigo LEFT JOIN fechamento_caixa ON f_id=p_idfech AND f_usuario=p_usuario LEFT JOIN movtef ON t_id=p_idtef WHERE p_id>=0";
            // A zero code for form, user, closing id or cost centre means no filter on that
            // column.
            if (forma != 0)
            {
                SQL += " AND p_forma=@forma";
            }
            if (usuario != 0)
            {
                SQL += " AND p_usuario=@usuario";
            }
            if (idfechamento != 0)
            {
                SQL += " AND p_idfech=@idfech";
            }
            if (ccusto != 0)
            {
                SQL += " AND p_ccusto=@ccusto";
            }
            // tipo "E" selects p_tipo 2 and "S" selects p_tipo 1; any other value, including null,
            // leaves both kinds in the result.
            if (tipo == "E")
            {
                SQL += " AND pn.p_tipo=2";
            }
            else if (tipo == "S")
            {
                SQL += " AND pn.p_tipo=1";
            }

            // The period filter is added only when neither date prints as "01/01/0001", the text
            // of an unset DateTime in both day-first and month-first short formats; if either date
            // is unset, no range is applied at all. Both bounds are inclusive.
            if (dataI.ToShortDateString() != "01/01/0001" && dataF.ToShortDateString() != "01/01/0001")
            {
                SQL += " AND p_data>=@dataI AND p_data<=@dataF";
            }

            SQL += " ORDER BY p_data";
                        
            List<CL_PagamentoNota> lista = new List<CL_PagamentoNota>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("forma", forma);
            cmd.Parameters.AddWithValue("usuario", usuario);
            cmd.Parameters.AddWithValue("idfech", idfechamento);
            cmd.Parameters.AddWithValue("ccusto", ccusto);
                                                        
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // With no rows the empty list is returned, so an empty result ("nothing found")
                // differs from the null returned on failure.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_PagamentoNota(dr));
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
                // The full exception text is logged and null is returned; the finally block still
                // closes the connection.
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método

        // método para pegar os lançamentos de uma determinada contas a pagar / receber 
        public static List<CL_PagamentoNota> buscaPgto(Int32 r_codigo, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Selects every payment tied to one receipt number, with the same joins as listar;
            // with no ORDER BY, the rows come back in no defined order.
            string SQL = "SELECT * FROM pagamento_nota pn LEFT JOIN forma_pgto ON p_forma=f_codigo LEFT JOIN particip pa ON pn.p_cliente=pa.p_cod LEFT JOIN dalbetor ON p_usuario=u_codigo LEFT JOIN fechamento_caixa ON f_id=p_idfech AND f_usuario=p_usuario LEFT JOIN movtef ON t_id=p_idtef WHERE p_id>=0 AND p_recibo=@p_recibo";
            
            List<CL_PagamentoNota> lista = new List<CL_PagamentoNota>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("p_recibo", r_codigo);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_PagamentoNota(dr));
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
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método

        // método para pegar os lançamentos de uma determinada nota 
        public static List<CL_PagamentoNota> buscaPgto(CL_Movnf objMovnf, string con)
        { 
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // A note's payments are matched on all four keys taken from the CL_Movnf (date,
            // number, series and client) and are ordered by p_id.
            string SQL = "SELECT * FROM pagamento_nota pn LEFT JOIN forma_pgto ON p_forma=f_codigo LEFT JOIN particip pa ON pn.p_cliente=pa.p_cod LEFT JOIN dalbetor ON p_usuario=u_codigo LEFT JOIN fechamento_caixa ON f_id=p_idfech AND f_usuario=p_usuario LEFT JOIN movtef ON t_id=p_idtef WHERE p_id>=0 AND p_data=@p_data AND p_nota=@p_nota AND p_serie=@p_serie AND pn.p_cliente=@p_cliente ORDER BY p_id";
            
            List<CL_PagamentoNota> lista = new List<CL_PagamentoNota>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            cmd.Parameters.AddWithValue("p_data", objMovnf.nf_data);
            cmd.Parameters.AddWithValue("p_nota", objMovnf.nf_nota);
            cmd.Parameters.AddWithValue("p_serie", objMovnf.nf_serie);
            cmd.Parameters.AddWithValue("p_cliente", objMovnf.nf_clicod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_PagamentoNota(dr));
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
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método
        
        // método para pegar os lançamentos no caixa por periodo e centro de custo  
        public static double calculaLctosCaixa(DateTime dataI, DateTime dataF, int d_ccusto, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
                        
            // Sums entries (p_tipo 2) minus exits (p_tipo 1) for one cost centre over an inclusive
            // period; e.g. entries of 100 and 50 with an exit of 30 give 120. Rows with any other
            // p_tipo count in neither sum.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT SUM(CASE WHEN p_tipo=2 THEN p_valor ELSE 0 END) - SUM(CASE WHEN p_tipo=1 THEN p_valor ELSE 0 END) as total FROM pagamento_nota WHERE p_data>= @dataI AND p_data<=@dataF AND p_ccusto=@ccusto", Conn);
            cmd.Parameters.AddWithValue("ccusto", d_ccusto);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // When no row matches, both SUMs are NULL, so their difference is NULL and
                        // 0 is returned.
                        return dr["total"] is DBNull ? 0 : Convert.ToDouble(dr["total"]);
                    }
                    else
                    {
                        // -0.00001 is the value returned on failure, both here and in the catch
                        // block, distinct from the 0 of a period with no entries.
                        return -0.00001;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -0.00001;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método

        // metodo para alterar os lancamentos PARA FORA do caixa
        public static string alteraFora(CL_PagamentoNota objPgtoNota, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened outside the try, so a failure to open propagates as an
            // exception instead of being logged and returned as text.
            Conn.Open();
            // Both updates share this transaction, so the movim rows and the payment either change
            // together or, after Rollback in the catch, not at all.
            NpgsqlTransaction tr = Conn.BeginTransaction();
            
            try
            {
                //altera na nota
                NpgsqlCommand altmovim = new NpgsqlCommand("UPDATE movim SET mv_data=@mv_data, mv_valor=@mv_valor, mv_formapgto=@mv_formapgto, mv_hist1=@mv_hist1 WHERE mv_pgnotaid=@mv_pgnotaid", Conn, tr);
                // movim rows are located by mv_pgnotaid, the payment's id, and receive the same
                // date, value, form and history as the payment below; if no movim row carries that
                // id this update changes nothing and the payment is still updated.
                altmovim.Parameters.AddWithValue("mv_pgnotaid", objPgtoNota.p_id);
                altmovim.Parameters.AddWithValue("mv_data", objPgtoNota.p_data);
                altmovim.Parameters.AddWithValue("mv_valor", objPgtoNota.p_valor);
                altmovim.Parameters.AddWithValue("mv_formapgto", objPgtoNota.p_forma);
                altmovim.Parameters.AddWithValue("mv_hist1", objPgtoNota.p_historic);
                altmovim.ExecuteScalar();

                NpgsqlCommand altlcto = new NpgsqlCommand("UPDATE pagamento_nota SET p_data=@p_data, p_valor=@p_valor, p_historic=@p_historic, p_forma=@p_forma WHERE p_id=@p_id", Conn, tr);
                altlcto.Parameters.AddWithValue("p_id", objPgtoNota.p_id);
                altlcto.Parameters.AddWithValue("p_data", objPgtoNota.p_data);
                altlcto.Parameters.AddWithValue("p_valor", objPgtoNota.p_valor);
                altlcto.Parameters.AddWithValue("p_historic", objPgtoNota.p_historic);
                altlcto.Parameters.AddWithValue("p_forma", objPgtoNota.p_forma);
                altlcto.ExecuteScalar();

                tr.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                tr.Rollback();
                // The full exception text is returned in place of "OK".
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método

        // método para excluir o lançamento do PARA FORA do caixa
        public static string excluiLcto(CL_PagamentoNota objPgtoNota, string hist, string email, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // As in alteraFora, the open happens outside the try, so connection errors are thrown
            // to the caller.
            Conn.Open();
            NpgsqlTransaction tr = Conn.BeginTransaction();
            
            try
            {
                //excluir na nota
                NpgsqlCommand altmovim = new NpgsqlCommand("DELETE FROM movim WHERE mv_pgnotaid=@mv_pgnotaid", Conn, tr);
                // The linked movim rows are removed first, then the payment itself, all inside the
                // same transaction.
                altmovim.Parameters.AddWithValue("mv_pgnotaid", objPgtoNota.p_id);
                altmovim.ExecuteScalar();

                NpgsqlCommand altlcto = new NpgsqlCommand("DELETE FROM pagamento_nota WHERE p_id=@p_id", Conn, tr);
                altlcto.Parameters.AddWithValue("p_id", objPgtoNota.p_id);
                altlcto.ExecuteScalar();

                // An audit row records the removal: email goes into h_usuario, the current time
                // into h_data, and text such as "Lcto:15 Data:<date> Nota: 123 Valor: 45.50" into
                // h_descrica. It is written in the same transaction, so it is kept only if both
                // deletions commit.
                NpgsqlCommand hist_usuario = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@data, @email, 'pgto_nota, movim', @descricao)", Conn, tr);
                hist_usuario.Parameters.AddWithValue("email", email);
                hist_usuario.Parameters.AddWithValue("data", DateTime.Now);
                // The date uses the short date format and the value two decimals, both in the
                // current culture, so the separators follow the machine's settings.
                hist_usuario.Parameters.AddWithValue("descricao", "Lcto:" + objPgtoNota.p_id + " Data:" + objPgtoNota.p_data.ToShortDateString() + " Nota: " + objPgtoNota.p_nota + " Valor: " + objPgtoNota.p_valor.ToString("F2"));
                hist_usuario.ExecuteScalar();

                tr.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                tr.Rollback();
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// fim do método

        //  metodo para gravar as formas de pagto junto com os lançamentos da NFENTRADA
        public static string gravaForma(CL_FormaPgto objForma, int nota, string serie, string data, string moddoc, int tipo, int cliente, int codend, int dupl, string con)
        {
            // The connection setup sits inside the try here, so errors while building or opening
            // it are logged and returned as text like any other failure.
            try
            {
                // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // aqui acabam as conexões

                Conn.Open();

                // The datestyle setting runs in the same command before the INSERT, and RETURNING
                // p_id gives back the generated key that is read below.
                NpgsqlCommand cmd = new NpgsqlCommand("set datestyle to 'DMY'; INSERT INTO pagamento_nota(p_data, p_nota, p_serie, p_tipo, p_cliente, p_forma, p_valor, p_valida, p_moddoc, p_tplcto, p_usuario, p_historic, p_codend, p_fchcaixa, p_dupl, p_recibo, p_ccusto, p_tipocc, p_idfech) VALUES(@p_data, @p_nota, @p_serie, @p_tipo, @p_cliente, @p_forma, @p_valor, @p_valida, @p_moddoc, @p_tplcto, @p_usuario, @p_historic, @p_codend, @p_fchcaixa, @p_dupl, @p_recibo, @p_ccusto, @p_tipocc, @p_idfech) RETURNING p_id", Conn);
                
                // A null date, the unset value "01/01/0001", or text of only slashes and spaces
                // (such as "  /  /    ") is stored as NULL; anything else is parsed with
                // Convert.ToDateTime in the current culture.
                if (data == null || data == "01/01/0001" || data.Replace("/", "").Trim() == "")
                {
                    cmd.Parameters.AddWithValue("p_data", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("p_data", Convert.ToDateTime(data));
                }

                cmd.Parameters.AddWithValue("p_nota", nota);
                cmd.Parameters.AddWithValue("p_serie", serie);
                cmd.Parameters.AddWithValue("p_tipo", tipo);
                cmd.Parameters.AddWithValue("p_cliente", cliente);

                // Zero codes for form, cost centre and closing id are written as NULL rather than
                // 0.
                if (objForma.f_codigo == 0)
                {
                    cmd.Parameters.AddWithValue("p_forma", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("p_forma", objForma.f_codigo);
                }

                cmd.Parameters.AddWithValue("p_valor", objForma.f_vlrtot);
                // p_valida and p_fchcaixa start empty, and p_recibo starts at 0, for every new
                // entry.
                cmd.Parameters.AddWithValue("p_valida", "");
                cmd.Parameters.AddWithValue("p_moddoc", moddoc);
                // Form type "E" is stored as "D", "S" as "C", and any other value, including null,
                // as "O".
                cmd.Parameters.AddWithValue("p_tplcto", objForma.f_tipo == "E" ? "D" : objForma.f_tipo == "S" ? "C" : "O");
                cmd.Parameters.AddWithValue("p_usuario", objForma.f_usuario);
                cmd.Parameters.AddWithValue("p_historic", objForma.f_hist);
                cmd.Parameters.AddWithValue("p_codend", codend);
                cmd.Parameters.AddWithValue("p_fchcaixa", "");
                cmd.Parameters.AddWithValue("p_dupl", dupl);
                cmd.Parameters.AddWithValue("p_recibo", 0);

                if (objForma.f_ccusto == 0)
                {
                    cmd.Parameters.AddWithValue("p_ccusto", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("p_ccusto", objForma.f_ccusto);
                }

                cmd.Parameters.AddWithValue("p_tipocc", objForma.f_tipocc);

                if (objForma.f_idfech == 0)
                {
                    cmd.Parameters.AddWithValue("p_idfech", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("p_idfech", objForma.f_idfech);
                }
                             
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The new key is appended to "OK", e.g. "OK57" for p_id 57, so the id is
                        // the text after the first two characters.
                        return "OK" + Convert.ToInt32(dr["p_id"]);
                    }
                    else
                    {
                        return "Não foi possível identificar o próximo ID";
                    }
                }
                else
                {
                    return "Não foi possível identificar o próximo ID";
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }// FIM MÉTODO
    }// FIM CLASSE
}// FIM NAMESPACE
