/*
 * Reads and writes payable titles in the duppag table of a PostgreSQL database through Npgsql,
 * together with their movement rows in movduppag, user history rows in hist_usuario, agenda
 * reminders and payment receipts in recibo_duplp. Every method starts the same way: it hands the
 * given connection text to DB_Funcoes.DesmontaConexao, writes the montaDAO result back to
 * Conexao.CONEXAO, and puts a new NpgsqlConnection into the shared static Conn, which its finally
 * block closes. The writing methods run every statement for all parcels in one transaction, so a
 * failure in any parcel rolls back the whole batch. Failures go to DB_Funcoes.gravaErro and come
 * back as null, 0, -1 or the exception text, depending on the method.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// All members are static. The only state is Conn and the Conexao.CONEXAO value, and each call
    /// overwrites both before running any command, so Conn always holds the connection of the most
    /// recent call.
    /// </summary>
    public class DB_Duppag : Conexao
    {
        // CONEXAO E FUNÇÕES BÁSICAS COMEÇA
        public static NpgsqlConnection Conn { get; set; }

        // CONEXÃO E FUNÇÕES BÁSICAS TERMINA

        //###########################################################################################################################
        //FUNCOES ####### FUNCOES ##### FUNCOES ###### FUNCOES ##### FUNÇÕES ###### FUNÇÕES ##### FUNÇÕES ##### FUNÇÕES ###### FUNÇÕES 
        //###########################################################################################################################
        public static List<CL_Duppag> buscaDuppag(Int64 nota_titulo, int clicod, string tipo, string pago, string con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            // This line and the next repeat at the top of every method: the montaDAO result
            // replaces Conexao.CONEXAO, and a fresh connection built from it replaces the static
            // Conn.
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //define a query
            string sql = "SELECT * FROM duppag "
            + "LEFT JOIN particip ON dup_codfor=p_cod "
            + "LEFT JOIN bancos ON dup_bco=bco_cod "
            + "LEFT JOIN centro_custos ON dup_ccusto=c_id "
            + "LEFT JOIN demo_ccusto on d_id=c_dre "
            + "LEFT JOIN status ON dup_status=s_id "
            + "WHERE dup_id > 0";

            // tipo picks which column nota_titulo is matched against: "NOTA" compares it with
            // dup_nota and "TITULO" with dup_cod. With nota_titulo of 0 or less, or any other
            // tipo, no number filter is added and every title passes this step.
            if (tipo == "NOTA" && nota_titulo > 0)
            {
                sql = sql + " AND dup_nota=@nota_titulo";
            }

            if (tipo == "TITULO" && nota_titulo > 0)
            {
                sql = sql + " AND dup_cod=@nota_titulo";
            }

            // A clicod of 0 or less keeps every supplier; a positive one keeps only rows whose
            // dup_codfor equals it.
            if (clicod > 0)
            {
                sql += " AND dup_codfor=@clicod";
            }

            // pago "S" keeps only rows that have a payment date. Any value other than "S" or "N",
            // including null, adds no payment filter.
            if (pago == "S")
            {
                sql += " AND dup_pgto IS NOT NULL";
            }
            else if (pago == "N")
            {
                // Open titles are those never paid, or paid for less than value plus interest.
                // Example: dup_valor 100, dup_juros 5 and dup_vlpgto 80 give 80 < 105, so the row
                // is listed as open even though dup_pgto is set.
                sql += " AND (dup_pgto IS NULL OR dup_vlpgto < (dup_valor + dup_juros))";
            }

            // Rows come back by due date first, then by title code and parcel, so parcels of one
            // title that share a due date stay in parcel order.
            sql += " ORDER BY dup_vcto, dup_cod, dup_parc";


            List<CL_Duppag> listaDup = new List<CL_Duppag>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Both parameters are bound on every call, even when the matching condition was not
            // appended to the SQL above.
            cmd.Parameters.AddWithValue("nota_titulo", nota_titulo);
            cmd.Parameters.AddWithValue("clicod", clicod);

            try
            {
                // Opening happens inside the try, so a connection failure is handled like a query
                // error: it is passed to DB_Funcoes.gravaErro and the method returns null.
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                // Each row is given to the CL_Duppag constructor that takes the reader while the
                // reader sits on that row. When nothing matches, the same empty list is returned,
                // so callers can tell "nothing found" (an empty list) from "query failed" (null).
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaDup.Add(new CL_Duppag(dr));
                    }
                    dr.Close();

                    return listaDup;
                }
                else
                {
                    dr.Close();
                    return listaDup;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                // Only a connection that is still open is closed, so finally also runs cleanly on
                // paths where Open itself failed.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes each given parcel together with its dependent rows and writes a history line,
        /// all in one transaction. The list comes back unchanged on success. An empty list commits
        /// nothing and is returned as it is, and any failing statement rolls back every parcel and
        /// gives null.
        /// </summary>
        public static List<CL_Duppag> excluiDuppag(List<CL_Duppag> objListDuppag, String con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Open and BeginTransaction run before the try, so a failure here reaches the caller
            // as an exception instead of a null return, and the catch block's Rollback is never
            // reached for it.
            Conn.Open();
            NpgsqlTransaction t = Conn.BeginTransaction();

            try
            {
                foreach (CL_Duppag obj in objListDuppag)
                {
                    // movim rows are found by the parcel's database id, while the movduppag rows
                    // below are found by title code, parcel and supplier. Each object therefore
                    // needs dup_id and all three key fields filled in.
                    NpgsqlCommand command = new NpgsqlCommand("DELETE FROM movim WHERE mv_duppagid=@dup_id", Conn, t);
                    command.Parameters.AddWithValue("dup_id", obj.dup_id);
                    // ExecuteScalar only runs the delete. The number of rows removed is not
                    // checked, so a parcel with no movim rows still lets the batch go on.
                    command.ExecuteScalar();

                    // The duppag row itself is removed by dup_id alone, unlike the three-field key
                    // used for movduppag just below.
                    NpgsqlCommand command2 = new NpgsqlCommand("DELETE FROM duppag WHERE dup_id=@dup_id", Conn, t);
                    command2.Parameters.AddWithValue("dup_id", obj.dup_id);
                    command2.ExecuteScalar();

                    // Every movduppag movement of the title is deleted whatever its mr_tipo: the
                    // opening row from gravaDuppag, payment rows from pagarFornec and
                    // alteraDuppag, and interest or discount rows.
                    NpgsqlCommand command3 = new NpgsqlCommand("DELETE FROM movduppag WHERE mr_duplic=@mr_duplic AND mr_parc=@mr_parc AND mr_codcli=@mr_codcli", Conn, t);
                    command3.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                    command3.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                    command3.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                    command3.ExecuteScalar();

                    // The audit text is built by concatenation from the code and parcel, for
                    // example "EXCLUSAO DO TITULO 1234 - 2". The user goes in h_usuario, taken
                    // from dup_dalbetor.
                    NpgsqlCommand command4 = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@data, @email, 'duprec, movduprec', 'EXCLUSAO DO TITULO " + obj.dup_cod + " - " + obj.dup_parc + "')", Conn, t);
                    command4.Parameters.AddWithValue("email", obj.dup_dalbetor);
                    command4.Parameters.AddWithValue("data", DateTime.Now);
                    command4.ExecuteScalar();
                }

                // Commit runs only after every parcel has gone through, so the deletion is
                // all-or-nothing for the batch.
                t.Commit();
                return objListDuppag;
            }
            catch (Exception er)
            {
                // Rollback also restores parcels that had already been deleted earlier in the
                // loop, before the one that failed.
                t.Rollback();
                // ERRO
                DB_Funcoes.gravaErro(er.ToString());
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
        /// Rewrites each given parcel in duppag, then adjusts or adds its movduppag movement
        /// according to altera, writes a history line and moves its agenda reminder dates, all
        /// inside one transaction. Returns the same list on success, and null after a rollback when
        /// any statement or value conversion fails.
        /// </summary>
        public static List<CL_Duppag> alteraDuppag(List<CL_Duppag> objListDuppag, int altera, String con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction t = Conn.BeginTransaction();

            NpgsqlCommand command = null;


            try
            {
                foreach (CL_Duppag obj in objListDuppag)
                {
                    // The command text starts with a datestyle change, so the server reads
                    // day-month-year dates for the session, and the UPDATE follows in the same
                    // command. The WHERE clause is left open and completed just below.
                    string sql = "set datestyle to 'DMY'; UPDATE duppag SET dup_nota=@dup_nota, dup_bco=@dup_bco, dup_operc=@dup_operc, "
                    
                    + "dup_emis=@dup_emis, dup_vcto=@dup_vcto, dup_pgto=@dup_pgto, dup_sit=@dup_sit, dup_valor=@dup_valor, dup_vlpgto=@dup_vlpgto, "
                    + "dup_hist=@dup_hist, dup_hist2=@dup_hist2, dup_hist3=@dup_hist3, dup_hist4=@dup_hist4, dup_hist5=@dup_hist5, "
                    + "dup_juros=@dup_juros, dup_nota1=@dup_nota1, dup_nota2=@dup_nota2, dup_nota3=@dup_nota3, dup_nota4=@dup_nota4, dup_nota5=@dup_nota5, "
                    + "dup_nota6=@dup_nota6, dup_nota7=@dup_nota7, dup_nota8=@dup_nota8, dup_nota9=@dup_nota9, dup_nota10=@dup_nota10, "
                    + "dup_vlnt1=@dup_vlnt1, dup_vlnt2=@dup_vlnt2, dup_vlnt3=@dup_vlnt3, dup_vlnt4=@dup_vlnt4, dup_vlnt5=@dup_vlnt5, "
                    + "dup_vlnt6=@dup_vlnt6, dup_vlnt7=@dup_vlnt7, dup_vlnt8=@dup_vlnt8, dup_vlnt9=@dup_vlnt9, dup_vlnt10=@dup_vlnt10, "
                    + "dup_imp=@dup_imp, dup_conta=@dup_conta, dup_conta1=@dup_conta1, dup_conta2=@dup_conta2, dup_conta3=@dup_conta3, "
                    + "dup_impe=@dup_impe, dup_filial=@dup_filial, dup_dalbetor=@dup_dalbetor, dup_codend=@dup_codend, dup_vlpjur=@dup_vlpjur, "
                    + "dup_cnpj=@dup_cnpj, dup_iest=@dup_iest, dup_viagem=@dup_viagem, dup_ccusto=@dup_ccusto, dup_grupo=@dup_grupo, "
                    + "dup_sgrupo=@dup_sgrupo, dup_obs=@dup_obs, dup_lclvct=@dup_lclvct, dup_obs2=@dup_obs2, dup_lindig=@dup_lindig, dup_stit=@dup_stit, "
                    + "dup_status=@dup_status WHERE";


                    // A positive dup_id finds the row directly; otherwise the row is located by
                    // title code, parcel and supplier. Example: dup_id 0, dup_cod 1234, dup_parc 2
                    // and dup_codfor 15 update the row with those three values.
                    if (obj.dup_id > 0)
                    {
                        sql = sql + " dup_id=@dup_id";
                    }
                    else
                    {
                        sql = sql + " dup_cod =@dup_cod AND dup_parc=@dup_parc AND dup_codfor=@dup_codfor";
                    }

                    command = new NpgsqlCommand(sql, Conn, t);
                    
                    // All four key values are bound in either case, but only those named in the
                    // chosen WHERE clause take effect. The key columns themselves are not in the
                    // SET list, so this UPDATE never changes them.
                    command.Parameters.AddWithValue("dup_id", obj.dup_id);
                    command.Parameters.AddWithValue("dup_cod", obj.dup_cod);
                    command.Parameters.AddWithValue("dup_parc", obj.dup_parc);
                    command.Parameters.AddWithValue("dup_codfor", obj.dup_codfor);
                    command.Parameters.AddWithValue("dup_nota", obj.dup_nota);
                    // A bank code of 0 is stored as NULL rather than 0. The same zero-to-NULL rule
                    // applies below to dup_ccusto, dup_grupo, dup_sgrupo and dup_stit.
                    if (obj.dup_bco == 0)
                    {
                        command.Parameters.AddWithValue("dup_bco", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_bco", obj.dup_bco);
                    }
                    command.Parameters.AddWithValue("dup_operc", obj.dup_operc);
                    // Date fields arrive as strings. A date becomes NULL when it is null, equals
                    // "01/01/0001", or is blank once slashes are removed and spaces trimmed; for
                    // example a masked field "  /  /    " becomes "" and is stored as NULL. Any
                    // other text is parsed by Convert.ToDateTime with the current culture, and
                    // text that does not parse throws and rolls back the whole batch.
                    if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_emis", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_emis", Convert.ToDateTime(obj.dup_emis));
                    }
                    if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_vcto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_vcto", Convert.ToDateTime(obj.dup_vcto));
                    }
                    if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_pgto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_pgto", Convert.ToDateTime(obj.dup_pgto));
                    }
                    command.Parameters.AddWithValue("dup_sit", obj.dup_sit);
                    command.Parameters.AddWithValue("dup_valor", obj.dup_valor);
                    command.Parameters.AddWithValue("dup_vlpgto", obj.dup_vlpgto);               
                    command.Parameters.AddWithValue("dup_hist", obj.dup_hist);
                    command.Parameters.AddWithValue("dup_hist2", obj.dup_hist2);
                    command.Parameters.AddWithValue("dup_hist3", obj.dup_hist3);
                    command.Parameters.AddWithValue("dup_hist4", obj.dup_hist4);
                    command.Parameters.AddWithValue("dup_hist5", obj.dup_hist5);
                    command.Parameters.AddWithValue("dup_juros", obj.dup_juros);
                    command.Parameters.AddWithValue("dup_nota1", obj.dup_nota1);
                    command.Parameters.AddWithValue("dup_nota2", obj.dup_nota2);
                    command.Parameters.AddWithValue("dup_nota3", obj.dup_nota3);
                    command.Parameters.AddWithValue("dup_nota4", obj.dup_nota4);
                    command.Parameters.AddWithValue("dup_nota5", obj.dup_nota5);
                    command.Parameters.AddWithValue("dup_nota6", obj.dup_nota6);
                    command.Parameters.AddWithValue("dup_nota7", obj.dup_nota7);
                    command.Parameters.AddWithValue("dup_nota8", obj.dup_nota8);
                    command.Parameters.AddWithValue("dup_nota9", obj.dup_nota9);
                    command.Parameters.AddWithValue("dup_nota10", obj.dup_nota10);
                    command.Parameters.AddWithValue("dup_vlnt1", obj.dup_vlnt1);
                    command.Parameters.AddWithValue("dup_vlnt2", obj.dup_vlnt2);
                    command.Parameters.AddWithValue("dup_vlnt3", obj.dup_vlnt3);
                    command.Parameters.AddWithValue("dup_vlnt4", obj.dup_vlnt4);
                    command.Parameters.AddWithValue("dup_vlnt5", obj.dup_vlnt5);
                    command.Parameters.AddWithValue("dup_vlnt6", obj.dup_vlnt6);
                    command.Parameters.AddWithValue("dup_vlnt7", obj.dup_vlnt7);
                    command.Parameters.AddWithValue("dup_vlnt8", obj.dup_vlnt8);
                    command.Parameters.AddWithValue("dup_vlnt9", obj.dup_vlnt9);
                    command.Parameters.AddWithValue("dup_vlnt10", obj.dup_vlnt10);
                    command.Parameters.AddWithValue("dup_conta", obj.dup_conta);
                    command.Parameters.AddWithValue("dup_conta1", obj.dup_conta1);
                    command.Parameters.AddWithValue("dup_conta2", obj.dup_conta2);
                    command.Parameters.AddWithValue("dup_conta3", obj.dup_conta3);
                    command.Parameters.AddWithValue("dup_imp", obj.dup_imp);
                    command.Parameters.AddWithValue("dup_impe", obj.dup_impe);
                    // dup_filial is text on the object but is bound as an integer. "0", "" and
                    // null mean no branch and become NULL, "3" becomes 3, and non-numeric text
                    // makes Convert.ToInt32 throw, which rolls back the batch.
                    if (obj.dup_filial == "0" || obj.dup_filial == "" || obj.dup_filial == null)
                    {
                        command.Parameters.AddWithValue("dup_filial", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_filial", Convert.ToInt32(obj.dup_filial));
                    }
                    command.Parameters.AddWithValue("dup_dalbetor", obj.dup_dalbetor);
                    command.Parameters.AddWithValue("dup_movdig", DateTime.Now.ToShortDateString());
                    command.Parameters.AddWithValue("dup_codend", obj.dup_codend);
                    command.Parameters.AddWithValue("dup_vlpjur", obj.dup_vlpjur);
                    command.Parameters.AddWithValue("dup_cnpj", obj.dup_cnpj);
                    command.Parameters.AddWithValue("dup_iest", obj.dup_iest);
                    command.Parameters.AddWithValue("dup_viagem", obj.dup_viagem);
                    if (obj.dup_ccusto == 0)
                    {
                        command.Parameters.AddWithValue("dup_ccusto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_ccusto", obj.dup_ccusto);
                    }
                    if (obj.dup_grupo == 0)
                    {
                        command.Parameters.AddWithValue("dup_grupo", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_grupo", obj.dup_grupo);
                    }
                    if (obj.dup_sgrupo == 0)
                    {
                        command.Parameters.AddWithValue("dup_sgrupo", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_sgrupo", obj.dup_sgrupo);
                    }
                    command.Parameters.AddWithValue("dup_obs", obj.dup_obs);
                    command.Parameters.AddWithValue("dup_lclvct", obj.dup_lclvct);
                    command.Parameters.AddWithValue("dup_obs2", obj.dup_obs2);
                    command.Parameters.AddWithValue("dup_lindig", obj.dup_lindig);
                    if (obj.dup_stit == 0)
                    {
                        command.Parameters.AddWithValue("dup_stit", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_stit", obj.dup_stit);
                    }
                    command.Parameters.AddWithValue("dup_status", obj.dup_status);
                    // ExecuteScalar only runs the UPDATE; its result and the number of affected
                    // rows are not checked, so a key that matches no row still lets the batch
                    // continue.
                    command.ExecuteScalar();

                    // altera picks the movement step. 1 brings the movduppag row of mr_tipo 1 in
                    // line with the edited emission date, bank and value; any other number inserts
                    // a new movement of mr_tipo 7 instead.
                    if (altera == 1)
                    {
                        // Only rows with mr_tipo 1 for the same title, parcel and supplier are
                        // touched. Rows written with other types, such as the mr_tipo 2 row that
                        // gravaDuppag inserts, keep their old values.
                        sql = "UPDATE movduppag SET mr_data=@mr_data, mr_bco=@mr_bco, mr_valor=@mr_valor "
                            + "WHERE mr_duplic=@mr_duplic AND mr_parc=@mr_parc AND mr_codcli=@mr_codcli AND mr_tipo=1";

                        command = new NpgsqlCommand(sql, Conn, t);

                        // mr_data follows the emission date here and uses the same blank-date rule
                        // as the duppag update.
                        if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                        {
                            command.Parameters.AddWithValue("mr_data", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_emis));
                        }

                        if (obj.dup_bco == 0)
                        {
                            command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("mr_bco", obj.dup_bco);
                        }

                        command.Parameters.AddWithValue("mr_valor", obj.dup_valor);
                        command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                        command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                        command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);

                        command.ExecuteScalar();
                    }
                    else
                    {
                        // This movement has the same shape as the payment movement in pagarFornec:
                        // mr_tipo 7 and mr_acumul "D", dated by dup_pgto, valued at dup_vlpgto,
                        // with dup_hist5 as its first history text. Unlike pagarFornec, it sets no
                        // receipt column and uses the parcel's own dup_bco as the bank.
                        sql = "INSERT INTO movduppag(mr_data, mr_tipo, mr_acumul, mr_duplic, mr_parc, mr_codcli, mr_cliente, mr_bco, "
                            + "mr_stit, mr_vend, mr_nomeven, mr_comis, mr_valor, mr_hist, mr_hist1, mr_hist2, mr_hist3, mr_hist4, mr_situac, mr_conta, "
                            + "mr_dalbetor, mr_usuario, mr_movdig, mr_lctctb) "
                            + "VALUES (@mr_data, @mr_tipo, @mr_acumul, @mr_duplic, @mr_parc, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, "
                            + "@mr_nomeven, @mr_comis, @mr_valor, @mr_hist, @mr_hist1, @mr_hist2, @mr_hist3, @mr_hist4, @mr_situac, @mr_conta, "
                            + "@mr_dalbetor, @mr_usuario, @mr_movdig, @mr_lctctb)";

                        command = new NpgsqlCommand(sql, Conn, t);

                        command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                        command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                        if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                        {
                            command.Parameters.AddWithValue("mr_data", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_pgto));
                        }
                        command.Parameters.AddWithValue("mr_tipo", 7);
                        command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                        command.Parameters.AddWithValue("mr_cliente", obj.dup_nome);
                        if (obj.dup_bco == 0)
                        {
                            command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("mr_bco", obj.dup_bco);
                        }
                        command.Parameters.AddWithValue("mr_dalbetor", obj.dup_dalbetor);
                        command.Parameters.AddWithValue("mr_usuario", 0);
                        // mr_lctctb takes dup_lclvct here and in pagarFornec, while gravaDuppag
                        // always writes 0 into it.
                        command.Parameters.AddWithValue("mr_lctctb", obj.dup_lclvct);
                        command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                        // The seller, commission, account, situation and user fields are fixed at
                        // zero or empty text in every movement this class writes.
                        command.Parameters.AddWithValue("mr_stit", 0);
                        command.Parameters.AddWithValue("mr_vend", 0);
                        command.Parameters.AddWithValue("mr_nomeven", "");
                        command.Parameters.AddWithValue("mr_comis", 0);
                        command.Parameters.AddWithValue("mr_conta", "");
                        command.Parameters.AddWithValue("mr_valor", obj.dup_vlpgto);
                        command.Parameters.AddWithValue("mr_hist", 0);
                        command.Parameters.AddWithValue("mr_hist1", obj.dup_hist5);
                        command.Parameters.AddWithValue("mr_hist2", "");
                        command.Parameters.AddWithValue("mr_hist3", "");
                        command.Parameters.AddWithValue("mr_hist4", "");
                        command.Parameters.AddWithValue("mr_situac", 0);
                        command.Parameters.AddWithValue("mr_acumul", "D");
                        command.ExecuteScalar();
                    }

                    //REGISTRA NO HISTORICO DO USUARIO A ALTERACAO
                    sql = "INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@data, @email, 'duprec, movduprec', 'ALTERACAO DO TITULO " + obj.dup_cod + " - " + obj.dup_parc + "')";

                    // The history description is built by concatenation, e.g. "ALTERACAO DO TITULO
                    // 1234 - 2" for title 1234, parcel 2. h_arquivo holds the fixed text 'duprec,
                    // movduprec', as in excluiDuppag, while gravaDuppag and pagarFornec write
                    // 'duppag, movduppag'.
                    command = new NpgsqlCommand(sql, Conn, t);
                    command.Parameters.AddWithValue("email", obj.dup_dalbetor);
                    command.Parameters.AddWithValue("data", DateTime.Now);
                    command.ExecuteScalar();

                    //ALTERA DA AGENDA A DATA DE ALERTA DE VENCIMENTO DO TITULO
                    sql = "UPDATE agenda set a_dtalcto=@a_dtalcto, a_data=@a_data, a_dataf=@a_dataf, a_obs=@a_obs where a_dupid=@a_dupid ";

                    // The agenda reminder is matched by a_dupid, so it only follows edits of
                    // parcels whose dup_id is filled in. With dup_id 0 the parameter is NULL, and
                    // a_dupid = NULL is never true in SQL, so no reminder changes. a_dtalcto gets
                    // the emission date, and a_data and a_dataf both get the due date.
                    command = new NpgsqlCommand(sql, Conn, t);
                    if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("a_dtalcto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("a_dtalcto", Convert.ToDateTime(obj.dup_emis));
                    }
                    if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("a_data", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("a_data", Convert.ToDateTime(obj.dup_vcto));
                    }
                    if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("a_dataf", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("a_dataf", Convert.ToDateTime(obj.dup_vcto));
                    }
                    if (obj.dup_id == 0)
                    {
                        command.Parameters.AddWithValue("a_dupid", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("a_dupid", obj.dup_id);
                    }
                    // a_obs is rebuilt from the current name and value using the default number
                    // text of dup_valor, whereas gravaDuppag formats the amount with "F2".
                    command.Parameters.AddWithValue("a_obs", "VENCIMENTO HOJE DA CONTA DE " + obj.dup_nome + " NO VALOR DE R$ " + obj.dup_valor);
                    command.ExecuteScalar();
                }

                // Commit comes after the duppag, movduppag, history and agenda statements of every
                // parcel, so a later failure also undoes the edits of earlier parcels.
                t.Commit();
                return objListDuppag;
            }
            catch (Exception er)
            {
                t.Rollback();
                // ERRO
                DB_Funcoes.gravaErro(er.ToString());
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
        /// Returns the highest parcel number stored for a title code, supplier and emission date.
        /// Example: parcels 1, 2 and 3 of title 1234 from supplier 15, issued on the same day, give
        /// 3. No matching row, a NULL parcel or any database error all give 0.
        /// </summary>
        public static int buscaTotalParcelaTitulo(Int64 dup_cod, int dup_codfor, string dup_emis, String con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //define a query, na busca do titulo ele não considera se é recibo ou nota pois virão para pagar, logo deverão estar em duppag
            string sql = "SELECT dup_parc FROM duppag "
            + "WHERE dup_cod=@dup_cod AND dup_codfor=@dup_codfor AND dup_emis=@dup_emis"
            + " ORDER BY  dup_parc DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dup_cod", dup_cod);
            cmd.Parameters.AddWithValue("dup_codfor", dup_codfor);
            // The emission date is parsed here with the current culture, before the try, so text
            // that is not a date throws straight to the caller instead of returning 0.
            cmd.Parameters.AddWithValue("dup_emis", Convert.ToDateTime(dup_emis));

            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // dup_parc is read through Convert.ToInt32, so the value comes back as an
                        // int whatever numeric type the column has, and NULL maps to 0.
                        return ((dr["dup_parc"] is DBNull) ? 0 : Convert.ToInt32(dr["dup_parc"]));
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }// Fim do método busca total parcela título

        /// <summary>
        /// Counts titles using date, supplier, payment and branch filters similar to those of
        /// listaContaPag, with no bank, operation or cost-centre filters and no paging. Here tipo
        /// chooses the date column and modelo "N" asks for unpaid titles, which is the reverse of
        /// the parameter roles in listaContaPag. Returns the count, 0 when nothing matches, and -1
        /// when no row comes back or the query fails.
        /// </summary>
        public static long contaTotalDuppagCadastrado(String con, DateTime dataI, DateTime dataF, int fornecI, int fornecF, string tipo, string modelo, int filial)
        {

            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //define a query
            string sql = "set datestyle to 'DMY'; SELECT count(*) as total FROM duppag "
            + "LEFT JOIN particip ON dup_codfor=p_cod "
            + "LEFT JOIN bancos ON dup_bco=bco_cod "
            + "LEFT JOIN centro_custos ON dup_ccusto=c_id "
            + "WHERE dup_cod>0";

            // A date whose short date text is "01/01/0001", which is how DateTime's default value
            // prints under a day/month/year culture, means no limit on that side. The word ordem
            // is a placeholder column name that is replaced further down once tipo is known.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                sql = sql + " AND ordem >= @dataI";
            }

            if (dataF.ToShortDateString() != "01/01/0001")
            {
                sql = sql + " AND ordem <= @dataF";
            }

            // The supplier range applies only when fornecI is not 0, and fornecF is then the
            // inclusive upper bound, so fornecI 10 with fornecF 0 matches no row.
            if (fornecI != 0)
            {
                sql = sql + " AND dup_codfor >= @fornecI AND dup_codfor <= @fornecF";
            }

            // For tipo "V" or "E", modelo "N" restricts the count to titles with no payment date;
            // tipo "P" counts only paid titles, whatever modelo is. Partly paid titles that
            // already have dup_pgto are not counted as open here, whereas the open filter in
            // buscaDuppag and listaContaPag keeps them.
            if (tipo == "V" || tipo == "E")
            {
                if (modelo == "N")
                {
                    sql = sql + " AND dup_pgto IS NULL";
                }
            }
            else if (tipo == "P")
            {
                sql = sql + " AND dup_pgto IS NOT NULL";
            }

            // filial above 1 selects that branch exactly. filial 1 also takes titles with no
            // branch or branch 0. A filial of 0 or less applies no branch filter.
            if (filial > 1)
            {
                sql = sql + " AND dup_codfil=@filial";

            }
            else if (filial == 1)
            {
                sql = sql + " AND (dup_codfil IS NULL OR dup_codfil=0 OR dup_codfil=1)";
            }

            // Replace rewrites every occurrence of "ordem" in the text, so the date filters added
            // above end up on dup_vcto for "V", on dup_pgto for "P", and on dup_emis for anything
            // else, including "E".
            if (tipo == "V")
            {
                sql = sql.Replace("ordem", "dup_vcto");
            }
            else if (tipo == "P")
            {
                sql = sql.Replace("ordem", "dup_pgto");
            }
            else
            {
                sql = sql.Replace("ordem", "dup_emis");
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("fornecI", fornecI);
            cmd.Parameters.AddWithValue("fornecF", fornecF);
            cmd.Parameters.AddWithValue("filial", filial);
            // Dates are sent as DateTime values, so they do not depend on the DMY datestyle set
            // above.
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return ((dr["total"] is DBNull) ? 0 : Convert.ToInt64(dr["total"]));
                    }
                    else
                    {
                        // -1 stays distinct from a real count of 0, so callers can tell a failed
                        // or empty read from a result with no matching titles.
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }// fim contaTotalDuppagCadastrado

        // método responsável de gravar as duplicatas
        // objListDuppag -> as parcelas a serem gravadas
        public static List<CL_Duppag> gravaDuppag(List<CL_Duppag> objListDuppag, String wsql, String con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            // gravaDuppag inserts each parcel into duppag, stores the generated dup_id back on the
            // object, and writes its opening movement, an inclusion history line and, when
            // requested, an agenda reminder. After all parcels, wsql runs in the same transaction.
            // The returned list is the input list with dup_id filled in.
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction t = Conn.BeginTransaction();
            NpgsqlDataReader dr;
            // define o comando a ser usado em vez de chamar N vezes no if e else
            NpgsqlCommand command = null;
            try
            {
                // carrega todas as parcelas para gravar no processo a seguir
                foreach (CL_Duppag obj in objListDuppag)
                {
                    // The insert ends with RETURNING dup_id, so the id the database generates
                    // comes back as a one-row result. It is read with a reader below instead of
                    // ExecuteScalar. The datestyle prefix works as in alteraDuppag.
                    string sql = "set datestyle to 'DMY'; INSERT INTO duppag(dup_cod, dup_parc, dup_codfor, dup_nota, dup_bco, dup_operc, dup_emis, dup_vcto, dup_pgto, dup_sit, dup_valor, "
                    + "dup_vlpgto,dup_hist, dup_hist2, dup_hist3, dup_hist4, dup_hist5,dup_juros, dup_nota1, dup_nota2, dup_nota3, dup_nota4, dup_nota5, dup_nota6, dup_nota7, dup_nota8, dup_nota9, dup_nota10, dup_vlnt1,"
                    + "dup_vlnt2, dup_vlnt3, dup_vlnt4, dup_vlnt5, dup_vlnt6, dup_vlnt7, dup_vlnt8, dup_vlnt9, dup_vlnt10, dup_imp, dup_conta,"
                    + "dup_conta1, dup_conta2, dup_conta3, dup_impe, dup_filial, dup_dalbetor, dup_movdig, dup_codend, dup_vlpjur, dup_cnpj, dup_iest, dup_viagem, dup_ccusto, dup_grupo, dup_sgrupo, dup_obs, dup_lclvct, dup_obs2, dup_lindig, dup_stit, dup_status) "
                    + "VALUES(@dup_cod, @dup_parc, @dup_codfor, @dup_nota, @dup_bco, @dup_operc, @dup_emis, @dup_vcto, @dup_pgto, @dup_sit, @dup_valor, @dup_vlpgto,"
                    + "@dup_hist, @dup_hist2, @dup_hist3, @dup_hist4, @dup_hist5,"
                    + "@dup_juros, @dup_nota1, @dup_nota2, @dup_nota3, @dup_nota4, @dup_nota5, @dup_nota6, @dup_nota7, @dup_nota8, @dup_nota9, @dup_nota10, @dup_vlnt1,"
                    + "@dup_vlnt2, @dup_vlnt3, @dup_vlnt4, @dup_vlnt5, @dup_vlnt6, @dup_vlnt7, @dup_vlnt8, @dup_vlnt9, @dup_vlnt10, @dup_imp, @dup_conta,"
                    + "@dup_conta1, @dup_conta2, @dup_conta3, @dup_impe, @dup_filial, @dup_dalbetor, @dup_movdig, @dup_codend, @dup_vlpjur, @dup_cnpj, @dup_iest, @dup_viagem, @dup_ccusto, @dup_grupo, @dup_sgrupo, @dup_obs, @dup_lclvct, @dup_obs2, @dup_lindig, @dup_stit, @dup_status) returning dup_id";

                    command = new NpgsqlCommand(sql, Conn, t);
                    command.Parameters.AddWithValue("dup_cod", obj.dup_cod);
                    command.Parameters.AddWithValue("dup_parc", obj.dup_parc);
                    command.Parameters.AddWithValue("dup_codfor", obj.dup_codfor);
                    command.Parameters.AddWithValue("dup_nota", obj.dup_nota);
                    if (obj.dup_bco == 0)
                    {
                        command.Parameters.AddWithValue("dup_bco", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_bco", obj.dup_bco);
                    }
                    command.Parameters.AddWithValue("dup_operc", obj.dup_operc);
                    // The three dates follow the same blank-date rule as in alteraDuppag: null,
                    // "01/01/0001" or blank text give NULL.
                    if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_emis", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_emis", Convert.ToDateTime(obj.dup_emis));
                    }
                    if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_vcto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_vcto", Convert.ToDateTime(obj.dup_vcto));
                    }
                    if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("dup_pgto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_pgto", Convert.ToDateTime(obj.dup_pgto));
                    }
                    command.Parameters.AddWithValue("dup_sit", obj.dup_sit);
                    command.Parameters.AddWithValue("dup_valor", obj.dup_valor);
                    command.Parameters.AddWithValue("dup_vlpgto", obj.dup_vlpgto);                    
                    command.Parameters.AddWithValue("dup_hist", obj.dup_hist);
                    command.Parameters.AddWithValue("dup_hist2", obj.dup_hist2);
                    command.Parameters.AddWithValue("dup_hist3", obj.dup_hist3);
                    command.Parameters.AddWithValue("dup_hist4", obj.dup_hist4);
                    command.Parameters.AddWithValue("dup_hist5", obj.dup_hist5);
                    command.Parameters.AddWithValue("dup_juros", obj.dup_juros);
                    command.Parameters.AddWithValue("dup_nota1", obj.dup_nota1);
                    command.Parameters.AddWithValue("dup_nota2", obj.dup_nota2);
                    command.Parameters.AddWithValue("dup_nota3", obj.dup_nota3);
                    command.Parameters.AddWithValue("dup_nota4", obj.dup_nota4);
                    command.Parameters.AddWithValue("dup_nota5", obj.dup_nota5);
                    command.Parameters.AddWithValue("dup_nota6", obj.dup_nota6);
                    command.Parameters.AddWithValue("dup_nota7", obj.dup_nota7);
                    command.Parameters.AddWithValue("dup_nota8", obj.dup_nota8);
                    command.Parameters.AddWithValue("dup_nota9", obj.dup_nota9);
                    command.Parameters.AddWithValue("dup_nota10", obj.dup_nota10);
                    command.Parameters.AddWithValue("dup_vlnt1", obj.dup_vlnt1);
                    command.Parameters.AddWithValue("dup_vlnt2", obj.dup_vlnt2);
                    command.Parameters.AddWithValue("dup_vlnt3", obj.dup_vlnt3);
                    command.Parameters.AddWithValue("dup_vlnt4", obj.dup_vlnt4);
                    command.Parameters.AddWithValue("dup_vlnt5", obj.dup_vlnt5);
                    command.Parameters.AddWithValue("dup_vlnt6", obj.dup_vlnt6);
                    command.Parameters.AddWithValue("dup_vlnt7", obj.dup_vlnt7);
                    command.Parameters.AddWithValue("dup_vlnt8", obj.dup_vlnt8);
                    command.Parameters.AddWithValue("dup_vlnt9", obj.dup_vlnt9);
                    command.Parameters.AddWithValue("dup_vlnt10", obj.dup_vlnt10);
                    command.Parameters.AddWithValue("dup_conta", obj.dup_conta);
                    command.Parameters.AddWithValue("dup_conta1", obj.dup_conta1);
                    command.Parameters.AddWithValue("dup_conta2", obj.dup_conta2);
                    command.Parameters.AddWithValue("dup_conta3", obj.dup_conta3);
                    command.Parameters.AddWithValue("dup_imp", obj.dup_imp);
                    command.Parameters.AddWithValue("dup_impe", obj.dup_impe);
                    // dup_filial follows the same rule as in alteraDuppag: "0", empty or null give
                    // NULL, and other values are parsed as integers.
                    if (obj.dup_filial == "0" || obj.dup_filial == "" || obj.dup_filial == null)
                    {
                        command.Parameters.AddWithValue("dup_filial", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_filial", Convert.ToInt32(obj.dup_filial));
                    }
                    
                    command.Parameters.AddWithValue("dup_filial", obj.dup_filial);
                    command.Parameters.AddWithValue("dup_dalbetor", obj.dup_dalbetor);
                    // dup_movdig records the moment of insertion as a full DateTime.
                    command.Parameters.AddWithValue("dup_movdig", DateTime.Now);
                    command.Parameters.AddWithValue("dup_codend", obj.dup_codend);
                    command.Parameters.AddWithValue("dup_vlpjur", obj.dup_vlpjur);
                    command.Parameters.AddWithValue("dup_cnpj", obj.dup_cnpj);
                    command.Parameters.AddWithValue("dup_iest", obj.dup_iest);
                    command.Parameters.AddWithValue("dup_viagem", obj.dup_viagem);
                    if (obj.dup_ccusto == 0)
                    {
                        command.Parameters.AddWithValue("dup_ccusto", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_ccusto", obj.dup_ccusto);
                    }
                    if (obj.dup_grupo == 0)
                    {
                        command.Parameters.AddWithValue("dup_grupo", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_grupo", obj.dup_grupo);
                    }
                    if (obj.dup_sgrupo == 0)
                    {
                        command.Parameters.AddWithValue("dup_sgrupo", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_sgrupo", obj.dup_sgrupo);
                    }
                    command.Parameters.AddWithValue("dup_obs", obj.dup_obs);
                    command.Parameters.AddWithValue("dup_lclvct", obj.dup_lclvct);
                    command.Parameters.AddWithValue("dup_obs2", obj.dup_obs2);
                    command.Parameters.AddWithValue("dup_lindig", obj.dup_lindig);
                    if (obj.dup_stit == 0)
                    {
                        command.Parameters.AddWithValue("dup_stit", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("dup_stit", obj.dup_stit);
                    }
                    command.Parameters.AddWithValue("dup_status", obj.dup_status);

                    // The reader is needed for the RETURNING row. If no row comes back, the method
                    // returns null at once, without processing later parcels and without reaching
                    // Commit.
                    dr = command.ExecuteReader();
                    if (dr.HasRows)
                    {
                        // The new id is written into the caller's object, so the returned list
                        // carries it, and the agenda insert below links the reminder to it through
                        // a_dupid.
                        if (dr.Read())
                        {
                            //pega o valor de retorno e guarda no objeto
                            obj.dup_id = Convert.ToInt32(dr["dup_id"]);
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
                    // The reader has to be closed before the next command can run on the same
                    // connection.
                    dr.Close();


                    // mov de duppag
                    sql = "INSERT INTO movduppag(mr_data, mr_tipo, mr_acumul, mr_duplic, mr_parc, mr_codcli, mr_cliente, mr_bco, mr_stit, "
                    + "mr_vend, mr_nomeven, mr_comis, mr_valor, mr_hist, mr_hist1, mr_hist2, mr_hist3, mr_hist4, mr_situac, mr_conta, mr_dalbetor, "
                    + "mr_usuario, mr_movdig, mr_lctctb) "
                    + "VALUES (@mr_data, @mr_tipo, @mr_acumul, @mr_duplic, @mr_parc, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, "
                    + "@mr_nomeven, @mr_comis, @mr_valor, @mr_hist, @mr_hist1, @mr_hist2, @mr_hist3, @mr_hist4, @mr_situac, @mr_conta, @mr_dalbetor, "
                    + "@mr_usuario, @mr_movdig, @mr_lctctb)";

                    command = new NpgsqlCommand(sql, Conn, t);
                    command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                    command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                    if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                    {
                        command.Parameters.AddWithValue("mr_data", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_emis));
                    }
                    // Each new parcel gets one opening movement of mr_tipo 2 with mr_acumul "C",
                    // dated by emission and valued at the full dup_valor, while payments written
                    // by pagarFornec use mr_tipo 7 with "D".
                    command.Parameters.AddWithValue("mr_tipo", 2);
                    command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                    command.Parameters.AddWithValue("mr_cliente", obj.dup_nome);
                    if (obj.dup_bco == 0)
                    {
                        command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("mr_bco", obj.dup_bco);
                    }
                    command.Parameters.AddWithValue("mr_dalbetor", obj.dup_dalbetor);
                    command.Parameters.AddWithValue("mr_usuario", 0);
                    // mr_lctctb is always 0 for this opening movement.
                    command.Parameters.AddWithValue("mr_lctctb", 0); 
                    command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                    command.Parameters.AddWithValue("mr_stit", 0);
                    command.Parameters.AddWithValue("mr_vend", 0);
                    command.Parameters.AddWithValue("mr_nomeven", "");
                    command.Parameters.AddWithValue("mr_comis", 0);
                    command.Parameters.AddWithValue("mr_conta", "");
                    command.Parameters.AddWithValue("mr_valor", obj.dup_valor);
                    command.Parameters.AddWithValue("mr_hist", 0);
                    command.Parameters.AddWithValue("mr_hist1", "Valor do titulo");
                    command.Parameters.AddWithValue("mr_hist2", "");
                    command.Parameters.AddWithValue("mr_hist3", "");
                    command.Parameters.AddWithValue("mr_hist4", "");
                    command.Parameters.AddWithValue("mr_situac", 0);
                    command.Parameters.AddWithValue("mr_acumul", "C");

                    command.ExecuteScalar();

                    //GRAVA LOG DE INCLUSAO
                    sql = "INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@h_data, @email, 'duppag, movduppag', 'INCLUSAO DO TITULO " + obj.dup_cod + " - " + obj.dup_parc + "')";

                    // The inclusion history text uses the same concatenated pattern, e.g.
                    // "INCLUSAO DO TITULO 1234 - 1".
                    command = new NpgsqlCommand(sql, Conn, t);
                    command.Parameters.AddWithValue("email", obj.dup_dalbetor);
                    command.Parameters.AddWithValue("h_data", DateTime.Now);
                    
                    command.ExecuteScalar();

                    // Only objects whose dup_avisoagenda is exactly "S" get a reminder; any other
                    // value, including "s" or null, skips it.
                    if (obj.dup_avisoagenda == "S")
                    {
                        //GRAVA AVISOS DE TITULOS PARA DIA DE VENCIMENTO NA AGENDA
                        sql = "INSERT INTO agenda(a_dtalcto, a_data, a_hora, a_usuario, a_assunto, a_avisar, a_obs, a_clicod, a_cliente, a_movdig, a_usucad, a_modelo, a_dupid, a_dataf, a_tipo) VALUES("
                                + "@a_dtalcto, @a_data, @a_hora, @a_usuario, @a_assunto, @a_avisar, @a_obs, @a_clicod, @a_cliente, @a_movdig, @a_usucad, @a_modelo, @a_dupid, @a_dataf, @a_tipo)";

                        command = new NpgsqlCommand(sql, Conn, t);

                        if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                        {
                            command.Parameters.AddWithValue("a_dtalcto", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("a_dtalcto", Convert.ToDateTime(obj.dup_emis));
                        }
                        if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                        {
                            command.Parameters.AddWithValue("a_data", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("a_data", Convert.ToDateTime(obj.dup_vcto));
                        }

                        // Convert.ToDateTime with a time-only string gives the current date at
                        // 09:00, so a_hora holds a full timestamp whose time part is nine o'clock.
                        command.Parameters.AddWithValue("a_hora", Convert.ToDateTime("09:00:00"));
                        // The reminder is assigned to dup_codigousuario, while a_usucad records
                        // dup_dalbetor as the one who created it.
                        command.Parameters.AddWithValue("a_usuario", obj.dup_codigousuario);
                        command.Parameters.AddWithValue("a_assunto", "TITULO VENCENDO NESTA DATA");
                        command.Parameters.AddWithValue("a_avisar", "N");
                        // The amount is formatted with "F2", which gives two decimal places with
                        // the current culture's separator; for example 150.5 appears as 150.50 or
                        // 150,50.
                        command.Parameters.AddWithValue("a_obs", "VENCIMENTO HOJE DA CONTA DE " + obj.dup_nome + " NO VALOR DE R$ " + obj.dup_valor.ToString("F2"));
                        command.Parameters.AddWithValue("a_clicod", obj.dup_codfor);
                        command.Parameters.AddWithValue("a_cliente", obj.dup_nome);
                        command.Parameters.AddWithValue("a_movdig", DateTime.Now);
                        command.Parameters.AddWithValue("a_usucad", obj.dup_dalbetor);
                        command.Parameters.AddWithValue("a_modelo", "N");
                        if (obj.dup_id == 0)
                        {
                            command.Parameters.AddWithValue("a_dupid", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("a_dupid", obj.dup_id);
                        }
                        if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                        {
                            command.Parameters.AddWithValue("a_dataf", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("a_dataf", Convert.ToDateTime(obj.dup_vcto));
                        }
                        command.Parameters.AddWithValue("a_tipo", "N");
                        command.ExecuteScalar();
                    }

                }// fim do foreach  

                // wsql is an extra statement from the caller. It runs after all parcels inside the
                // same transaction, so it commits or rolls back together with the inserts. Only an
                // empty string skips it, and its text is executed as given.
                if (wsql != "")
                {
                    command = new NpgsqlCommand(wsql, Conn, t);
                    command.ExecuteScalar();
                }

                t.Commit();
                return objListDuppag;
            }
            catch (Exception er)
            {
                t.Rollback();
                // ERRO
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }// fim gravaDuppag

        /// <summary>
        /// Loads one parcel by title code, parcel and supplier, with the same joins as the list
        /// search. Returns null both when no parcel matches and when the query fails, so the result
        /// alone does not tell these apart. If more than one row matches, only the first in
        /// dup_cod, dup_parc order is returned.
        /// </summary>
        public static CL_Duppag buscaDuppag(Int64 dup_cod, int dup_parc, int dup_codfor, String con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //define a query, na busca do titulo ele não considera se é recibo ou nota pois virão para pagar, logo deverão estar em duppag
            string sql = "SELECT * FROM duppag "
            + "LEFT JOIN particip ON dup_codfor=p_cod "
            + "LEFT JOIN bancos ON dup_bco=bco_cod "
            + "LEFT JOIN centro_custos ON dup_ccusto=c_id "
            + "LEFT JOIN demo_ccusto on d_id=c_dre "
            + "LEFT JOIN status ON dup_status=s_id "
            + "WHERE dup_cod=@dup_cod AND dup_parc=@dup_parc AND dup_codfor=@dup_codfor";

            sql = sql + " ORDER BY dup_cod, dup_parc";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dup_cod", dup_cod);
            cmd.Parameters.AddWithValue("dup_parc", dup_parc);
            cmd.Parameters.AddWithValue("dup_codfor", dup_codfor);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Duppag(dr);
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
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }// Fim do método buscaDup

        /// <summary>
        /// Builds the payables listing. It filters by a date range on a column chosen by modelo, by
        /// supplier, bank and operation ranges, by open status, cost centre, its demonstration
        /// group and branch, then orders the result and can page it. Each row also gets dup_sitnome
        /// from the s_descri column. Returns an empty list when nothing matches and null on
        /// failure.
        /// </summary>
        public static List<CL_Duppag> listaContaPag(DateTime dataI, DateTime dataF, int fornecI, int fornecF, int bancoI,
        int bancoF, string oper1, string oper2, string modelo, string tipo, int custo, int rowerperpage, int row, int filial, int democcusto, String con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //define a query
            string sql = "set datestyle to 'DMY'; SELECT * FROM duppag "
            + "LEFT JOIN particip ON dup_codfor=p_cod "
            + "LEFT JOIN bancos ON dup_bco=bco_cod "
            + "LEFT JOIN centro_custos ON dup_ccusto=c_id "
            + "LEFT JOIN sittitulo ON dup_stit=s_codigo "
            + "LEFT JOIN demo_ccusto on d_id=c_dre "
            + "LEFT JOIN status ON dup_status=s_id "
            + "WHERE dup_cod>0";

            // The default-date test works as in contaTotalDuppagCadastrado: a default bound adds
            // no condition on that side. ordem is replaced once modelo has been examined.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                sql = sql + " AND ordem >= @dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                sql = sql + " AND ordem <= @dataF";
            }

            if (fornecI != 0)
            {
                sql = sql + " AND dup_codfor >= @fornecI AND dup_codfor <= @fornecF";
            }
            // The bank range follows the supplier rule: bancoI 0 means no bank filter, and
            // otherwise both ends are inclusive.
            if (bancoI != 0)
            {
                sql = sql + " AND dup_bco >= @bancoI AND dup_bco <= @bancoF";
            }
            // The operation range compares dup_operc between the string values oper1 and oper2. An
            // empty oper1 skips it.
            if (oper1 != "")
            {
                sql = sql + " AND dup_operc >= @operI AND dup_operc <= @operF";
            }

            // tipo "N" keeps open titles (no payment date, or paid less than value plus interest),
            // but only when modelo is "V", "E" or "T". For "P" or any other modelo, tipo is
            // ignored.
            if (modelo == "V" || modelo == "E" || modelo == "T")
            {
                if (tipo == "N")
                {
                    sql += " AND (dup_pgto IS NULL or dup_vlpgto < (dup_valor + dup_juros))";
                }
            }

            // custo picks the cost-centre filter: a positive value matches exactly, -1 keeps any
            // title with a cost centre above 0, -2 keeps titles with none, and 0 or other
            // negatives apply no filter.
            if (custo > 0)
            {
                sql += " AND dup_ccusto=@custo";
            }
            else if (custo == -1)
            {
                sql += " AND dup_ccusto > 0";
            }
            else if (custo == -2)
            {
                sql += " AND dup_ccusto IS NULL";
            }
            // demonstração do centro de custo
            if (democcusto > 0)
            {
                // democcusto compares c_dre from the left-joined centro_custos row, so titles
                // without a cost centre drop out whenever democcusto is positive.
                sql += " AND c_dre=@democcusto";
            }

            if (filial > 1)
            {
                sql = sql + " AND dup_codfil=@filial";
            }
            else if (filial == 1)
            {
                sql = sql + " AND (dup_codfil IS NULL OR dup_codfil=0 OR dup_codfil=1)";
            }

            // The ORDER BY is appended before the ordem replacement below so that its placeholder
            // is rewritten too; running the Replace earlier would leave ordem in the ORDER BY.
            // modelo "T" sorts by title and parcel only, and the other values sort by the chosen
            // date first.
            if (modelo != "T")
            {
                sql = sql + " ORDER BY ordem, dup_cod, dup_parc";
            }
            else
            {
                sql = sql + " ORDER BY dup_cod, dup_parc";
            }

            // modelo "V" and "T" filter on the due date, "P" on the payment date, and any other
            // value on the emission date.
            if (modelo == "V" || modelo == "T")
            {
                sql = sql.Replace("ordem", "dup_vcto");
            }
            else if (modelo == "P")
            {
                sql = sql.Replace("ordem", "dup_pgto");
            }
            else
            {
                sql = sql.Replace("ordem", "dup_emis");
            }

            // Paging is added as literal numbers. Example: rowerperpage 50 and row 100 append
            // "LIMIT 50 OFFSET 100" and return rows 101 to 150 of the ordered result. With
            // rowerperpage 0, every row is returned and row is ignored.
            if (rowerperpage != 0)
            {
                sql = sql + " LIMIT " + rowerperpage + " OFFSET " + row;
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("fornecI", fornecI);
            cmd.Parameters.AddWithValue("fornecF", fornecF);
            cmd.Parameters.AddWithValue("bancoI", bancoI);
            cmd.Parameters.AddWithValue("bancoF", bancoF);
            cmd.Parameters.AddWithValue("operI", oper1);
            cmd.Parameters.AddWithValue("operF", oper2);
            cmd.Parameters.AddWithValue("custo", custo);
            cmd.Parameters.AddWithValue("democcusto", democcusto);
            cmd.Parameters.AddWithValue("filial", filial);

            // Here a default date is bound as NULL instead of the DateTime itself. In that case
            // the condition was not added above, so the value goes unused either way.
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

            NpgsqlDataReader dr;
            List<CL_Duppag> listaDup = new List<CL_Duppag>();

            try
            {
                Conn.Open();
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // dup_sitnome is set after construction from s_descri, with surrounding
                        // spaces trimmed. A NULL s_descri gives an empty string, because DBNull's
                        // ToString returns an empty string.
                        listaDup.Add(new CL_Duppag(dr) { dup_sitnome = dr["s_descri"].ToString().Trim() });
                    }
                    dr.Close();

                    return listaDup;
                }
                else
                {
                    dr.Close();
                    return listaDup;
                }
            }
            catch (Exception er)
            {
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }// fim listaContaPag

        /// <summary>
        /// Records a payment. It inserts one receipt in recibo_duplp. Then, for each parcel marked
        /// to pay with a positive balance, it adds the paid amount and interest in duppag, links
        /// the parcel to the receipt, writes the payment movement plus an interest or discount
        /// movement, and writes a history line. Everything runs in one transaction, and the method
        /// returns "OK" after commit or the exception text after rollback.
        /// </summary>
        public static String pagarFornec(List<CL_Duppag> objListDuppag, int bco_pgto, CL_ReciboDuplp objReciboDupl, String con)
        {
            // conversao em metodo para conversao de BDE
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            NpgsqlTransaction t = Conn.BeginTransaction();
            // define o comando a ser usado em vez de chamar N vezes no if e else
            NpgsqlCommand command = null;
            try
            {
                // carrega todas as parcelas selecionadas de uma factura e seus ajustes
                // gera um recibo no banco, e atualiza os duppags
                string sql = "INSERT INTO recibo_duplp (r_data, r_titulo, r_parc, r_fornec, r_vlrtot, r_vlrtit, r_vlrjur, r_vlrdesc, r_hist, r_cnpj, r_iest) VALUES "
                           + "(@r_data, @r_titulo, @r_parc, @r_fornec, @r_vlrtot, @r_vlrtit, @r_vlrjur, @r_vlrdesc, @r_hist, @r_cnpj, @r_iest) RETURNING r_codigo";

                command = new NpgsqlCommand(sql, Conn, t);
                // A default r_data is stored as NULL. The other receipt fields are copied from
                // objReciboDupl as given.
                if (objReciboDupl.r_data.ToShortDateString() == "01/01/0001")
                {
                    command.Parameters.AddWithValue("r_data", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("r_data", objReciboDupl.r_data);
                }
                command.Parameters.AddWithValue("r_titulo", objReciboDupl.r_titulo);
                command.Parameters.AddWithValue("r_parc", objReciboDupl.r_parc);
                command.Parameters.AddWithValue("r_fornec", objReciboDupl.r_fornec);
                command.Parameters.AddWithValue("r_vlrtot", objReciboDupl.r_vlrtot);
                command.Parameters.AddWithValue("r_vlrtit", objReciboDupl.r_vlrtit);
                command.Parameters.AddWithValue("r_vlrjur", objReciboDupl.r_vlrjur);
                command.Parameters.AddWithValue("r_vlrdesc", objReciboDupl.r_vlrdesc);
                command.Parameters.AddWithValue("r_hist", objReciboDupl.r_hist);
                command.Parameters.AddWithValue("r_cnpj", objReciboDupl.r_cnpj);
                command.Parameters.AddWithValue("r_iest", objReciboDupl.r_iest);

                // ExecuteReader is used because RETURNING r_codigo sends the new receipt code back
                // as a row.
                NpgsqlDataReader dr = command.ExecuteReader();

                // The receipt code is read and the reader closed before the loop, because every
                // command that follows runs on the same connection and transaction.
                if (dr.HasRows && dr.Read())
                {
                    int codigoRecibo = Convert.ToInt32(dr["r_codigo"]);
                    dr.Close();
                    foreach (CL_Duppag obj in objListDuppag)
                    {
                        // Parcels with dup_pagar false or a dup_saldo of 0 or less are skipped
                        // entirely: they get no update, movement or history row.
                        if (obj.dup_pagar && obj.dup_saldo > 0)
                        {
                            // dup_vlpgto and dup_juros are added to the stored values instead of
                            // replacing them, so repeated partial payments build up. Example:
                            // stored dup_vlpgto 40 and dup_juros 0, with object dup_vlpgto 60 and
                            // dup_juros 5, give 100 and 5 after this update. The other listed
                            // columns are overwritten with the object's values, and dup_recibo
                            // points to the new receipt.
                            sql = "set datestyle to 'DMY'; UPDATE duppag SET dup_nota=@dup_nota, dup_bco=@dup_bco, dup_operc=@dup_operc, "

                            + "dup_emis=@dup_emis, dup_vcto=@dup_vcto, dup_pgto=@dup_pgto, dup_sit=@dup_sit, dup_valor=@dup_valor, dup_vlpgto = dup_vlpgto + @dup_vlpgto, "
                            + "dup_hist=@dup_hist, dup_hist1=@dup_hist1, dup_hist2=@dup_hist2, dup_hist3=@dup_hist3, dup_hist4=@dup_hist4, dup_hist5 = @dup_hist5, "
                            + "dup_nota1 = @dup_nota1, dup_nota2 = @dup_nota2, dup_nota3 = @dup_nota3, dup_nota4 = @dup_nota4, dup_nota5 = @dup_nota5, dup_nota6 = @dup_nota6, "
                            + "dup_nota7=@dup_nota7, dup_nota8=@dup_nota8, dup_nota9=@dup_nota9, dup_nota10=@dup_nota10, dup_vlnt1=@dup_vlnt1, dup_vlnt2=@dup_vlnt2, dup_vlnt3=@dup_vlnt3, "
                            + "dup_vlnt4=@dup_vlnt4, dup_vlnt5=@dup_vlnt5, dup_vlnt6=@dup_vlnt6, dup_vlnt7=@dup_vlnt7, dup_vlnt8=@dup_vlnt8, dup_vlnt9=@dup_vlnt9, dup_vlnt10=@dup_vlnt10, dup_impe=@dup_impe, "
                            + "dup_dalbetor=@dup_dalbetor, dup_movdig=@dup_movdig, dup_codend=@dup_codend, dup_vlpjur=@dup_vlpjur, dup_cnpj=@dup_cnpj, dup_iest=@dup_iest, dup_viagem=@dup_viagem, dup_ccusto=@dup_ccusto, dup_juros = dup_juros + @dup_juros, "
                            + "dup_recibo=@recibo "
                            + "WHERE dup_cod = @dup_cod AND dup_parc = @dup_parc and dup_codfor=@dup_codfor ";
                            //informe de recibo a parcela
                            obj.dup_recibo = codigoRecibo;
                            command = new NpgsqlCommand(sql, Conn, t);
                            command.Parameters.AddWithValue("dup_cod", obj.dup_cod);
                            command.Parameters.AddWithValue("dup_parc", obj.dup_parc);
                            command.Parameters.AddWithValue("dup_codfor", obj.dup_codfor);
                            command.Parameters.AddWithValue("dup_nota", obj.dup_nota);
                            if (obj.dup_bco == 0)
                            {
                                command.Parameters.AddWithValue("dup_bco", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_bco", obj.dup_bco);
                            }
                            command.Parameters.AddWithValue("dup_operc", obj.dup_operc);
                            if (obj.dup_emis == null || obj.dup_emis == "01/01/0001" || obj.dup_emis.Replace("/", "").Trim() == "")
                            {
                                command.Parameters.AddWithValue("dup_emis", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_emis", Convert.ToDateTime(obj.dup_emis));
                            }
                            if (obj.dup_vcto == null || obj.dup_vcto == "01/01/0001" || obj.dup_vcto.Replace("/", "").Trim() == "")
                            {
                                command.Parameters.AddWithValue("dup_vcto", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_vcto", Convert.ToDateTime(obj.dup_vcto));
                            }
                            if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                            {
                                command.Parameters.AddWithValue("dup_pgto", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_pgto", Convert.ToDateTime(obj.dup_pgto));
                            }
                            command.Parameters.AddWithValue("dup_sit", obj.dup_sit);
                            command.Parameters.AddWithValue("dup_valor", obj.dup_valor);
                            // dup_vlpgto here is the increment the SQL adds, while the movement
                            // below uses dup_saldo. The two come from separate object fields, and
                            // this method does not compare them.
                            command.Parameters.AddWithValue("dup_vlpgto", obj.dup_vlpgto);
                            command.Parameters.AddWithValue("dup_hist", obj.dup_hist);
                            command.Parameters.AddWithValue("dup_hist1", obj.dup_hist1);
                            command.Parameters.AddWithValue("dup_hist2", obj.dup_hist2);
                            command.Parameters.AddWithValue("dup_hist3", obj.dup_hist3);
                            command.Parameters.AddWithValue("dup_hist4", obj.dup_hist4);
                            command.Parameters.AddWithValue("dup_hist5", obj.dup_hist5);
                            command.Parameters.AddWithValue("dup_juros", obj.dup_juros);
                            command.Parameters.AddWithValue("dup_nota1", obj.dup_nota1);
                            command.Parameters.AddWithValue("dup_nota2", obj.dup_nota2);
                            command.Parameters.AddWithValue("dup_nota3", obj.dup_nota3);
                            command.Parameters.AddWithValue("dup_nota4", obj.dup_nota4);
                            command.Parameters.AddWithValue("dup_nota5", obj.dup_nota5);
                            command.Parameters.AddWithValue("dup_nota6", obj.dup_nota6);
                            command.Parameters.AddWithValue("dup_nota7", obj.dup_nota7);
                            command.Parameters.AddWithValue("dup_nota8", obj.dup_nota8);
                            command.Parameters.AddWithValue("dup_nota9", obj.dup_nota9);
                            command.Parameters.AddWithValue("dup_nota10", obj.dup_nota10);
                            command.Parameters.AddWithValue("dup_vlnt1", obj.dup_vlnt1);
                            command.Parameters.AddWithValue("dup_vlnt2", obj.dup_vlnt2);
                            command.Parameters.AddWithValue("dup_vlnt3", obj.dup_vlnt3);
                            command.Parameters.AddWithValue("dup_vlnt4", obj.dup_vlnt4);
                            command.Parameters.AddWithValue("dup_vlnt5", obj.dup_vlnt5);
                            command.Parameters.AddWithValue("dup_vlnt6", obj.dup_vlnt6);
                            command.Parameters.AddWithValue("dup_vlnt7", obj.dup_vlnt7);
                            command.Parameters.AddWithValue("dup_vlnt8", obj.dup_vlnt8);
                            command.Parameters.AddWithValue("dup_vlnt9", obj.dup_vlnt9);
                            command.Parameters.AddWithValue("dup_vlnt10", obj.dup_vlnt10);
                            command.Parameters.AddWithValue("dup_conta", obj.dup_conta);
                            command.Parameters.AddWithValue("dup_conta1", obj.dup_conta1);
                            command.Parameters.AddWithValue("dup_conta2", obj.dup_conta2);
                            command.Parameters.AddWithValue("dup_conta3", obj.dup_conta3);
                            command.Parameters.AddWithValue("dup_impe", obj.dup_impe);


                            // Here dup_filial is also treated as blank when it holds only spaces,
                            // because it is trimmed before the comparison.
                            if (obj.dup_filial == null || obj.dup_filial == "0" || obj.dup_filial.Trim() == "")
                            {
                                command.Parameters.AddWithValue("dup_filial", DBNull.Value);
                            }
                            else
                            {

                                command.Parameters.AddWithValue("dup_filial", Convert.ToInt32(obj.dup_filial));
                            }

                            command.Parameters.AddWithValue("dup_dalbetor", obj.dup_dalbetor);
                            command.Parameters.AddWithValue("dup_movdig", DateTime.Now);
                            command.Parameters.AddWithValue("dup_codend", obj.dup_codend);
                            command.Parameters.AddWithValue("dup_vlpjur", obj.dup_vlpjur);
                            command.Parameters.AddWithValue("dup_cnpj", obj.dup_cnpj);
                            command.Parameters.AddWithValue("dup_iest", obj.dup_iest);
                            // Unlike in gravaDuppag and alteraDuppag, a dup_viagem of 0 becomes
                            // NULL in this update.
                            if (obj.dup_viagem == 0)
                            {
                                command.Parameters.AddWithValue("dup_viagem", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_viagem", obj.dup_viagem);
                            }
                            if (obj.dup_ccusto == 0)
                            {
                                command.Parameters.AddWithValue("dup_ccusto", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("dup_ccusto", obj.dup_ccusto);
                            }

                            command.Parameters.AddWithValue("recibo", codigoRecibo);
                            command.ExecuteScalar();

                            // The payment movement is valued at dup_saldo and booked on bco_pgto
                            // rather than on the parcel's dup_bco; a bco_pgto of 0 stores NULL.
                            // mr_recibo ties the movement to the receipt.
                            sql = "INSERT INTO movduppag(mr_data, mr_tipo, mr_acumul, mr_duplic, mr_parc, mr_codcli, mr_cliente, mr_bco, mr_stit, "
                            + "mr_vend, mr_nomeven, mr_comis, mr_valor, mr_hist, mr_hist1, mr_hist2, mr_hist3, mr_hist4, mr_situac, mr_conta, mr_dalbetor, "
                            + "mr_usuario, mr_movdig, mr_lctctb, mr_recibo) "
                            + "VALUES (@mr_data, @mr_tipo, @mr_acumul, @mr_duplic, @mr_parc, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, "
                            + "@mr_nomeven, @mr_comis, @mr_valor, @mr_hist, @mr_hist1, @mr_hist2, @mr_hist3, @mr_hist4, @mr_situac, @mr_conta, @mr_dalbetor, "
                            + "@mr_usuario, @mr_movdig, @mr_lctctb, @mr_recibo)";

                            command = new NpgsqlCommand(sql, Conn, t);
                            command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                            command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                            if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                            {
                                command.Parameters.AddWithValue("mr_data", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_pgto));
                            }
                            command.Parameters.AddWithValue("mr_tipo", 7);
                            command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                            command.Parameters.AddWithValue("mr_cliente", obj.dup_nome);
                            if (bco_pgto == 0)
                            {
                                command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                            }
                            else
                            {
                                command.Parameters.AddWithValue("mr_bco", bco_pgto);
                            }
                            command.Parameters.AddWithValue("mr_dalbetor", obj.dup_dalbetor);
                            command.Parameters.AddWithValue("mr_usuario", 0);
                            command.Parameters.AddWithValue("mr_lctctb", obj.dup_lclvct);
                            command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                            command.Parameters.AddWithValue("mr_stit", 0);
                            command.Parameters.AddWithValue("mr_vend", 0);
                            command.Parameters.AddWithValue("mr_nomeven", "");
                            command.Parameters.AddWithValue("mr_comis", 0);
                            command.Parameters.AddWithValue("mr_conta", "");
                            command.Parameters.AddWithValue("mr_valor", obj.dup_saldo);
                            command.Parameters.AddWithValue("mr_hist", 0);
                            command.Parameters.AddWithValue("mr_hist1", obj.dup_hist5);
                            command.Parameters.AddWithValue("mr_hist2", "");
                            command.Parameters.AddWithValue("mr_hist3", "");
                            command.Parameters.AddWithValue("mr_hist4", "");
                            command.Parameters.AddWithValue("mr_situac", 0);
                            command.Parameters.AddWithValue("mr_acumul", "D");
                            command.Parameters.AddWithValue("mr_recibo", codigoRecibo);
                            command.ExecuteScalar();

                            //Atualiza o mov com juros
                            if (obj.dup_juros > 0)
                            {
                                // The interest and discount commands reuse sql, which still holds
                                // the movduppag insert text, so the history assignment below has
                                // to stay after them. A positive dup_juros writes an extra
                                // movement of mr_tipo 11 labelled "JUROS - ", a negative one
                                // writes mr_tipo 12 labelled "DESCONTO - ", and zero writes
                                // neither.
                                command = new NpgsqlCommand(sql, Conn, t);
                                command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                                command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                                if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                                {
                                    command.Parameters.AddWithValue("mr_data", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_pgto));
                                }
                                command.Parameters.AddWithValue("mr_tipo", 11);
                                command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                                command.Parameters.AddWithValue("mr_cliente", obj.dup_nome);
                                if (bco_pgto == 0)
                                {
                                    command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mr_bco", bco_pgto);
                                }
                                command.Parameters.AddWithValue("mr_dalbetor", obj.dup_dalbetor);
                                command.Parameters.AddWithValue("mr_usuario", 0);
                                command.Parameters.AddWithValue("mr_lctctb", obj.dup_lclvct);
                                command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                                command.Parameters.AddWithValue("mr_stit", 0);
                                command.Parameters.AddWithValue("mr_vend", 0);
                                command.Parameters.AddWithValue("mr_nomeven", "");
                                command.Parameters.AddWithValue("mr_comis", 0);
                                command.Parameters.AddWithValue("mr_conta", "");
                                command.Parameters.AddWithValue("mr_valor", obj.dup_juros);
                                command.Parameters.AddWithValue("mr_hist", 0);
                                command.Parameters.AddWithValue("mr_hist1", "JUROS - ");
                                command.Parameters.AddWithValue("mr_hist2", obj.dup_hist5);
                                command.Parameters.AddWithValue("mr_hist3", "");
                                command.Parameters.AddWithValue("mr_hist4", "");
                                command.Parameters.AddWithValue("mr_situac", 0);
                                command.Parameters.AddWithValue("mr_acumul", "D");
                                command.Parameters.AddWithValue("mr_recibo", codigoRecibo);
                                command.ExecuteScalar();
                            }
                            else if (obj.dup_juros < 0)
                            {
                                // The discount movement has the same fields as the interest one,
                                // but with mr_tipo 12, and mr_valor keeps the negative dup_juros
                                // as it is, e.g. -3.50 for a 3.50 discount.
                                command = new NpgsqlCommand(sql, Conn, t);
                                command.Parameters.AddWithValue("mr_duplic", obj.dup_cod);
                                command.Parameters.AddWithValue("mr_parc", obj.dup_parc);
                                if (obj.dup_pgto == null || obj.dup_pgto == "01/01/0001" || obj.dup_pgto.Replace("/", "").Trim() == "")
                                {
                                    command.Parameters.AddWithValue("mr_data", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(obj.dup_pgto));
                                }
                                command.Parameters.AddWithValue("mr_tipo", 12);
                                command.Parameters.AddWithValue("mr_codcli", obj.dup_codfor);
                                command.Parameters.AddWithValue("mr_cliente", obj.dup_nome);
                                if (bco_pgto == 0)
                                {
                                    command.Parameters.AddWithValue("mr_bco", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mr_bco", bco_pgto);
                                }
                                command.Parameters.AddWithValue("mr_dalbetor", obj.dup_dalbetor);
                                command.Parameters.AddWithValue("mr_usuario", 0);
                                command.Parameters.AddWithValue("mr_lctctb", obj.dup_lclvct);
                                command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                                command.Parameters.AddWithValue("mr_stit", 0);
                                command.Parameters.AddWithValue("mr_vend", 0);
                                command.Parameters.AddWithValue("mr_nomeven", "");
                                command.Parameters.AddWithValue("mr_comis", 0);
                                command.Parameters.AddWithValue("mr_conta", "");
                                command.Parameters.AddWithValue("mr_valor", obj.dup_juros);
                                command.Parameters.AddWithValue("mr_hist", 0);
                                command.Parameters.AddWithValue("mr_hist1", "DESCONTO - ");
                                command.Parameters.AddWithValue("mr_hist2", obj.dup_hist5);
                                command.Parameters.AddWithValue("mr_hist3", "");
                                command.Parameters.AddWithValue("mr_hist4", "");
                                command.Parameters.AddWithValue("mr_situac", 0);
                                command.Parameters.AddWithValue("mr_acumul", "D");
                                command.Parameters.AddWithValue("mr_recibo", codigoRecibo);
                                command.ExecuteScalar();
                            }
                            //REGISTRA NO HISTORICO DO USUARIO A ALTERACAO
                            sql = "INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@data, @email, 'duppag, movduppag', 'PAGAMENTO DO TITULO " + obj.dup_cod + " - " + obj.dup_parc + "')";

                            // The payment history text follows the same pattern, e.g. "PAGAMENTO
                            // DO TITULO 1234 - 2", and is written once for each paid parcel.
                            command = new NpgsqlCommand(sql, Conn, t);
                            command.Parameters.AddWithValue("email", obj.dup_dalbetor);
                            command.Parameters.AddWithValue("data", DateTime.Now);
                            command.ExecuteScalar();
                        }

                    }//fim do foreach
                }//fim do if dr.HasRows && dr.Read

                //comitar e liberar
                t.Commit();

                // Success is the literal "OK". On failure, the same exception text given to
                // gravaErro is returned, so any other string means the payment batch was rolled
                // back.
                return "OK";
            }
            catch (Exception er)
            {
                t.Rollback();
                // ERRO
                DB_Funcoes.gravaErro(er.ToString());
                return er.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }// Fim do método pagarFornec

    }
}
