/*
 * Reads and updates the company record kept in the PostgreSQL table empctb through Npgsql. Each
 * method passes the caller's connection string to DB_Funcoes.DesmontaConexao, rebuilds the
 * inherited CONEXAO with montaDAO, and stores a fresh connection in the static Conn, so all calls
 * share and replace that one property. The update runs inside a transaction that also makes sure
 * total_ano has a row for the year of emp_iniexe. Failures are logged with DB_Funcoes.gravaErro
 * and turned into a null or text result, not rethrown.
 */
using Npgsql;
using System;
using System.Data;
using System.Windows.Forms;
using CLASSE;

namespace BANCO
{
    public class DB_Empctb : Conexao
    {
        /// <summary>
        /// Each method replaces this shared connection, and the finally blocks check its state, so
        /// it always refers to the connection opened by the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }


        /// <summary>
        /// Tras os dados da Empresa Contábil selecionado
        /// </summary>
        public static CL_Empctb buscaEmpctb(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // montaDAO receives the current CONEXAO and its result replaces it, so it must run
            // after DesmontaConexao has processed con.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // There is no WHERE clause, so only the first row the reader returns becomes the
            // result.
            string cmd = "SELECT * FROM empctb";
            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = comando.ExecuteReader();
                {
                    // An empty table and a row that cannot be read both give null, the same value
                    // the catch block returns, so callers cannot tell "no data" from "error".
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            return new CL_Empctb(dr);
                        }
                        
                        return null;
                    }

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
                // The reader is never closed explicitly; closing the connection here ends it.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }        

        /// <summary>
        /// Altear os dados da empctb
        /// </summary>
        public static string alteraEmpctb(CL_Empctb objEmpctb, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened before the try, so a failure to open reaches the caller as
            // an exception instead of an error string.
            Conn.Open();

            // The update and the total_ano check and insert share this transaction, so they are
            // committed together or rolled back together.
            NpgsqlTransaction transacao = Conn.BeginTransaction();

            try
            {
                // The UPDATE has no WHERE clause, so every row of empctb receives these values.
                string cmd =

                "UPDATE empctb SET emp_anoant=@emp_anoant, emp_anoarq = @emp_anoarq, emp_arqant = @emp_arqant, emp_arquiv = @emp_arquiv, emp_cep = @emp_cep, emp_cgc = @emp_cgc, emp_cida = @emp_cida, emp_diario = @emp_diario, emp_dtinsc = @emp_dtinsc, emp_ende = @emp_ende, emp_est = @emp_est, emp_fimexe = @emp_fimexe, emp_fone = @emp_fone, emp_grau1 = @emp_grau1, emp_grau2 = @emp_grau2, emp_grau3 = @emp_grau3, emp_grau4 = @emp_grau4, emp_grau5 = @emp_grau5, emp_grau6 = @emp_grau6, emp_grau7 = @emp_grau7, emp_ibge = @emp_ibge, emp_iest = @emp_iest, emp_imunic = @emp_imunic, emp_iniexe = @emp_iniexe, emp_nirc = @emp_nirc, emp_nome = @emp_nome, emp_nr = @emp_nr, emp_razao = @emp_razao, emp_reduz = @emp_reduz";


                NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn, transacao);


                // Parameter names are given without '@' and are matched by name to the @
                // placeholders in the SQL text.
                comando.Parameters.AddWithValue("emp_anoant", objEmpctb.emp_anoant);
                comando.Parameters.AddWithValue("emp_anoarq", objEmpctb.emp_anoarq);
                comando.Parameters.AddWithValue("emp_arqant", objEmpctb.emp_arqant);
                comando.Parameters.AddWithValue("emp_arquiv", objEmpctb.emp_arquiv);
                comando.Parameters.AddWithValue("emp_cep", objEmpctb.emp_cep);
                comando.Parameters.AddWithValue("emp_cgc", objEmpctb.emp_cgc);
                comando.Parameters.AddWithValue("emp_cida", objEmpctb.emp_cida);
                comando.Parameters.AddWithValue("emp_diario", objEmpctb.emp_diario);
                comando.Parameters.AddWithValue("emp_dtinsc", objEmpctb.emp_dtinsc);
                comando.Parameters.AddWithValue("emp_ende", objEmpctb.emp_ende);
                comando.Parameters.AddWithValue("emp_est", objEmpctb.emp_est);
                comando.Parameters.AddWithValue("emp_fimexe", objEmpctb.emp_fimexe);
                comando.Parameters.AddWithValue("emp_fone", objEmpctb.emp_fone);
                comando.Parameters.AddWithValue("emp_grau1", objEmpctb.emp_grau1);
                comando.Parameters.AddWithValue("emp_grau2", objEmpctb.emp_grau2);
                comando.Parameters.AddWithValue("emp_grau3", objEmpctb.emp_grau3);
                comando.Parameters.AddWithValue("emp_grau4", objEmpctb.emp_grau4);
                comando.Parameters.AddWithValue("emp_grau5", objEmpctb.emp_grau5);
                comando.Parameters.AddWithValue("emp_grau6", objEmpctb.emp_grau6);
                comando.Parameters.AddWithValue("emp_grau7", objEmpctb.emp_grau7);
                comando.Parameters.AddWithValue("emp_ibge", objEmpctb.emp_ibge);
                comando.Parameters.AddWithValue("emp_iest", objEmpctb.emp_iest);
                comando.Parameters.AddWithValue("emp_imunic", objEmpctb.emp_imunic);
                comando.Parameters.AddWithValue("emp_iniexe", objEmpctb.emp_iniexe);
                comando.Parameters.AddWithValue("emp_nirc", objEmpctb.emp_nirc);
                comando.Parameters.AddWithValue("emp_nome", objEmpctb.emp_nome);
                comando.Parameters.AddWithValue("emp_nr", objEmpctb.emp_nr);
                comando.Parameters.AddWithValue("emp_razao", objEmpctb.emp_razao);
                comando.Parameters.AddWithValue("emp_reduz", objEmpctb.emp_reduz);


                // ExecuteScalar only runs the statement here; its return value is ignored.
                comando.ExecuteScalar();


                //Confere se existe o ano na tabela Total_Ano, caso contrario ele insere:

                string cmd1 =

                    "SELECT a_id FROM total_ano WHERE a_ano=@ano";

                NpgsqlCommand comando1 = new NpgsqlCommand(cmd1, Conn, transacao);

                // Only the Year part of emp_iniexe is used, so any date in the same year looks up
                // the same total_ano row.
                comando1.Parameters.AddWithValue("ano", objEmpctb.emp_iniexe.Year);

                NpgsqlDataReader dr = comando1.ExecuteReader();

                // The reader must be closed before Commit or before another command runs, because
                // the connection can hold only one open reader.
                if (dr.HasRows)
                {
                    dr.Close();
                    transacao.Commit();

                    return "OK";
                }

                dr.Close();


                string cmd2 =

                "INSERT INTO total_ano (a_ano) VALUES (@ano)";

                NpgsqlCommand comando2 = new NpgsqlCommand(cmd2, Conn);

                comando2.Parameters.AddWithValue("ano", objEmpctb.emp_iniexe.Year);
                // This adds the missing year, so a later call with the same year will find the row
                // and skip the insert.
                comando2.ExecuteScalar();

                transacao.Commit();

                return "OK";
            }

            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());

                // Rollback undoes the UPDATE too, and the full exception text is returned, so
                // callers treat any value other than "OK" as a failure.
                transacao.Rollback();

                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }
    }
}
