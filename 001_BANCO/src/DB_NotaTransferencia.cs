/*
 * Maintains transfer notes in nota_transferencia. listar and buscaNotaTransf read notes joined
 * with participant, cost center, status and branch, and buscaCod derives the next id from the
 * highest one. gravaNotaTransf inserts a header with zero totals and returns the id the database
 * generated. alteraNotaTransf updates the editable header fields, and excluirNotaTransf deletes a
 * note together with its prod_transferencia rows. Each call rebuilds the connection from con into
 * the static Conn, and failures are logged through DB_Funcoes.gravaErro, then returned as null, 0
 * or exception text depending on the method.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Data;

namespace BANCO
{
    public class DB_NotaTransferencia : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Listar notas de transferencia de acordo com o filtro informado
        /// </summary>
        /// <param name="filtro"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static List<CL_NotaTransferencia> listar(int filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // n_id>=0 serves as a base condition so optional filters can be appended with AND; the
            // four LEFT JOINs keep notes whose references are empty or unmatched.
            string SQL = "SELECT * FROM nota_transferencia LEFT JOIN particip ON n_particip=p_cod LEFT JOIN centro_custos ON n_ccusto=c_id LEFT JOIN status ON n_status=s_id LEFT JOIN filial ON n_nfilial=f_codigo WHERE n_id>=0";

            // filtro 0 lists notes of every status; any other value keeps only notes whose
            // n_status equals it.
            if (filtro != 0)
            {
                SQL = SQL + " AND n_status=@filtro";
            }

            SQL = SQL + " ORDER BY n_id";

            List<CL_NotaTransferencia> objNotaTransferencia = new List<CL_NotaTransferencia>();

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            // Bound even when the clause above is not appended; it only takes effect when filtro
            // is not 0.
            Cmd.Parameters.AddWithValue("filtro", filtro);

            try
            {
                Conn.Open();

                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objNotaTransferencia.Add(new CL_NotaTransferencia(Reader));
                    }
                    Reader.Close();
                    return objNotaTransferencia;
                }
                else
                {
                    return objNotaTransferencia;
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
        /// Busca uma nota de transferencia de acordo com o codigo informado
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static CL_NotaTransferencia buscaNotaTransf(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string SQL = "SELECT * FROM nota_transferencia LEFT JOIN particip ON n_particip=p_cod LEFT JOIN centro_custos ON n_ccusto=c_id LEFT JOIN status ON n_status=s_id LEFT JOIN filial ON n_nfilial=f_codigo WHERE n_id=@n_id";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);
            Cmd.Parameters.AddWithValue("n_id", codigo);

            try
            {
                Conn.Open();

                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        // Only the first row is mapped; a missing note and an error both return
                        // null.
                        return new CL_NotaTransferencia(Reader);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// Busca o próximo código de nota de transferência
        /// </summary>
        /// <returns>
        /// Último código cadastrado + 1
        /// </returns>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Reads the highest n_id; for example, a last id of 41 returns 42, an empty table
            // returns 1 and a failure returns 0.
            string SQL = "SELECT n_id FROM nota_transferencia ORDER BY n_id DESC LIMIT 1";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        // gravaNotaTransf does not send this value; the id actually stored is the
                        // one its RETURNING clause gives back.
                        return Convert.ToInt32(Reader["n_id"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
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
        /// Grava uma nota de transferência com uma linha em branco e retorna o código de quem acabou de ser gravado
        /// </summary>
        /// <param name="objNotaTransferencia"></param>
        /// <returns>
        /// Retorna OK caso tudo dê certo
        /// Retorna o código que acabou de ser cadastrado
        /// </returns>
        public static string gravaNotaTransf(CL_NotaTransferencia objNotaTransferencia, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // n_id is absent from the column list, so the database generates it and RETURNING
                // n_id hands it back as the single result row; n_qtdtot and n_vlrtot start at 0
                // regardless of the object.
                string SQL = "INSERT INTO nota_transferencia (n_data, n_particip, n_ccusto, n_usuario, n_status, n_qtdtot, n_vlrtot, n_obs, n_nfilial, n_condic) VALUES (@n_data, @n_particip, @n_ccusto, @n_usuario, @n_status, @n_qtdtot, @n_vlrtot, @n_obs, @n_nfilial, @n_condic) RETURNING n_id";

                NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);

                Cmd.Parameters.AddWithValue("n_data", objNotaTransferencia.n_data);
                // Zero in n_particip, n_ccusto or n_status stands for no reference and is sent as
                // null; other values are sent as decimal text, for example participant 12 as "12".
                Cmd.Parameters.AddWithValue("n_particip", objNotaTransferencia.n_particip == 0 ? null : objNotaTransferencia.n_particip.ToString());
                Cmd.Parameters.AddWithValue("n_ccusto", objNotaTransferencia.n_ccusto == 0 ? null : objNotaTransferencia.n_ccusto.ToString());
                Cmd.Parameters.AddWithValue("n_usuario", objNotaTransferencia.n_usuario);
                Cmd.Parameters.AddWithValue("n_status", objNotaTransferencia.n_status == 0 ? null : objNotaTransferencia.n_status.ToString());
                Cmd.Parameters.AddWithValue("n_qtdtot", 0);
                Cmd.Parameters.AddWithValue("n_vlrtot", 0);
                Cmd.Parameters.AddWithValue("n_obs", objNotaTransferencia.n_obs);
                Cmd.Parameters.AddWithValue("n_nfilial", objNotaTransferencia.n_nfilial);
                Cmd.Parameters.AddWithValue("n_condic", objNotaTransferencia.n_condic);


                Conn.Open();

                // ExecuteReader is used because the insert yields the RETURNING row.
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        // Success is "OK - " followed by the new id, for example "OK - 57".
                        // Failure gives "ERRO" or the exception text, and neither starts with
                        // "OK".
                        return "OK - " + Reader["n_id"].ToString().Trim();
                    }
                    else
                    {
                        return "ERRO";
                    }
                }
                else
                {
                    return "ERRO";
                }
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
        /// Altera nota de transferência de acordo com o objeto que é enviado
        /// </summary>
        /// <param name="objNotaTransferencia"></param>
        /// <returns>
        /// Retorna OK caso tudo dê certo
        /// </returns>
        public static string alteraNotaTransf(CL_NotaTransferencia objNotaTransferencia, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Rows are matched by n_id. n_qtdtot, n_vlrtot and n_nfilial are not in the SET
                // list, so totals and branch keep their stored values. A non-existent n_id updates
                // nothing yet still returns "OK".
                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE nota_transferencia SET n_data=@n_data, n_particip=@n_particip, n_ccusto=@n_ccusto, n_usuario=@n_usuario,n_status=@n_status, n_obs=@n_obs, n_condic=@n_condic WHERE n_id=@n_id", Conn);

                Cmd.Parameters.AddWithValue("n_data", objNotaTransferencia.n_data);
                // Same mapping as in gravaNotaTransf: zero becomes null, and any other value is
                // sent as its text.
                Cmd.Parameters.AddWithValue("n_particip", objNotaTransferencia.n_particip == 0 ? null : objNotaTransferencia.n_particip.ToString());
                Cmd.Parameters.AddWithValue("n_ccusto", objNotaTransferencia.n_ccusto == 0 ? null : objNotaTransferencia.n_ccusto.ToString());
                Cmd.Parameters.AddWithValue("n_usuario", objNotaTransferencia.n_usuario);
                Cmd.Parameters.AddWithValue("n_status", objNotaTransferencia.n_status == 0 ? null : objNotaTransferencia.n_status.ToString());
                Cmd.Parameters.AddWithValue("n_id", objNotaTransferencia.n_id);
                Cmd.Parameters.AddWithValue("n_obs", objNotaTransferencia.n_obs);
                Cmd.Parameters.AddWithValue("n_condic", objNotaTransferencia.n_condic);

                Conn.Open();
                // ExecuteScalar runs the update and its result is ignored; the number of affected
                // rows is never checked.
                Cmd.ExecuteScalar();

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
        /// Deleta nota de transferência e seus produtos de acordo com a nota informada
        /// </summary>
        /// <param name="objNotaTransferencia"></param>
        /// <returns>
        /// Retorna OK caso tudo dê certo
        /// </returns>
        public static string excluirNotaTransf(CL_NotaTransferencia objNotaTransferencia, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Two statements share the n_id parameter, and the product rows linked through
                // p_idtransf are deleted before the header; no explicit transaction wraps them.
                NpgsqlCommand Cmd = new NpgsqlCommand("DELETE FROM prod_transferencia WHERE p_idtransf=@n_id; DELETE FROM nota_transferencia WHERE n_id=@n_id", Conn);

                Cmd.Parameters.AddWithValue("n_id", objNotaTransferencia.n_id);

                Conn.Open();
                // Only n_id of the passed object is used; its other fields play no part in the
                // deletion.
                Cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Errors return the exception text, so "OK" is the only success value.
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
