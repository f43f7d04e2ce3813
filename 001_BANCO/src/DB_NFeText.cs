/*
 * Keeps per-user rows of the nfe_text table, each a campo, tipo, conteudo, chave and xdthora
 * entry. gravaNFe replaces all rows of one user inside a transaction. listar and buscaDupl return
 * rows selected by a SQL fragment the caller builds. buscaNfeText returns the earliest row of a
 * user whose named column equals a value, and buscaQtdItens reads the latest NITEM count. Every
 * method builds a new connection from con into the static Conn, closes it in finally and logs
 * failures with DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Data;

namespace BANCO
{
    public class DB_NFeText : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Grava itens da nota de uma vez de acordo com o usuario
        /// </summary>
        /// <param name="objListNFe"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string gravaNFe(List<CL_NFeText> objListNFe, int usuario, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Opened before the try, so a failure to connect is neither caught nor logged here and
            // reaches the caller as an exception; the transaction below needs this open
            // connection.
            Conn.Open();

            // The delete and every insert share this transaction, so a failing insert rolls back
            // the delete as well and the user's previous rows are kept.
            NpgsqlTransaction Trans = Conn.BeginTransaction();

            try
            {
                //Deleta itens da NFE se existir de acordo com o Usuário
                string SQL = "DELETE FROM nfe_text WHERE usuario=@usuario";
                NpgsqlCommand Cmddel = new NpgsqlCommand(SQL, Conn, Trans);
                Cmddel.Parameters.AddWithValue("usuario", usuario);
                // The delete filters on the usuario argument while each insert stores
                // item.usuario, so the old rows are replaced by the new ones only when the items
                // carry that same user.
                Cmddel.ExecuteScalar();

                SQL = "INSERT INTO nfe_text (campo, tipo, conteudo, chave, xdthora, usuario) VALUES (@campo, @tipo, @conteudo, @chave, @xdthora, @usuario)";

                // An empty list still deletes the user's rows and commits, leaving that user with
                // no rows at all.
                foreach (CL_NFeText item in objListNFe)
                {
                    // A new command per item gives each insert its own fresh parameter set instead
                    // of piling parameters onto one command.
                    NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn, Trans);
                    Cmd.Parameters.AddWithValue("campo", item.campo);
                    Cmd.Parameters.AddWithValue("tipo", item.tipo);
                    Cmd.Parameters.AddWithValue("conteudo", item.conteudo);
                    Cmd.Parameters.AddWithValue("chave", item.chave);
                    Cmd.Parameters.AddWithValue("xdthora", item.xdthora);
                    Cmd.Parameters.AddWithValue("usuario", item.usuario);


                    Cmd.ExecuteNonQuery();
                }

                Trans.Commit();
                return "OK";

            }
            catch (Exception ex)
            {
                Trans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                // Unlike the read methods, failure yields a message with the full exception text
                // rather than null; success is exactly "OK".
                return "NÃO FOI POSSÍVEL CADASTRAR OS ITENS DA NF, ERRO: " + ex.ToString();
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
        /// Busca itens da nota de acordo com a condição informada
        /// </summary>
        /// <param name="condicao"></param>
        /// <returns>
        /// Retorna uma lista
        ///             campo, tipo, conteudo, chave, xdthora, usuario
        /// </returns>
        public static List<CL_NFeText> listar(string condicao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // condicao is placed verbatim after WHERE, so it must be a complete SQL boolean
            // expression, for example usuario=3 AND tipo='NITEM'; a malformed fragment makes the
            // query fail and the method return null.
            string SSQL = "SELECT * FROM nfe_text WHERE " + condicao + " ORDER BY id";

            List<CL_NFeText> objNfeText = new List<CL_NFeText>();

            NpgsqlCommand Cmd = new NpgsqlCommand(SSQL, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objNfeText.Add(new CL_NFeText(Reader));
                    }
                    Reader.Close();
                    return objNfeText;
                }
                else
                {
                    return objNfeText;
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

        public static List<CL_NFeText> buscaDupl(string condicao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Unlike listar, no WHERE is written here: condicao must bring its own WHERE keyword
            // and anything else that goes before ORDER BY.
            string SSQL = "SELECT * FROM nfe_text " + condicao + " ORDER BY id";

            List<CL_NFeText> objNfeText = new List<CL_NFeText>();

            NpgsqlCommand Cmd = new NpgsqlCommand(SSQL, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    while (Reader.Read())
                    {
                        objNfeText.Add(new CL_NFeText(Reader));
                    }
                    Reader.Close();
                    return objNfeText;
                }
                else
                {
                    return objNfeText;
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
        /// Busca no nfetext linha específica de acordo com a condição informada
        /// </summary>
        /// <param name="condicao"></param>
        /// <returns></returns>
        public static CL_NFeText buscaNfeText(string condicao, string chave, int dalbetor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // @chave is a text placeholder that is swapped for a quoted column name before the
            // command is built, because a column name cannot be sent as a query parameter;
            // @condicao and @usuario stay real parameters.
            string Ssql = "SELECT * FROM nfe_text WHERE @chave=@condicao AND usuario=@usuario ORDER BY id";

            // Example: chave " NF_Campo " becomes "nf_campo" in double quotes, so the query
            // compares that column with the condicao value for the given user.
            Ssql = Ssql.Replace("@chave", identificador(chave));

            NpgsqlCommand Cmd = new NpgsqlCommand(Ssql, Conn);
            Cmd.Parameters.AddWithValue("@condicao", condicao);
            Cmd.Parameters.AddWithValue("@usuario", dalbetor);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        // ORDER BY id makes this the earliest matching row; later matches are
                        // ignored.
                        return new CL_NFeText(Reader);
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
        /// Monta o nome de coluna entre aspas, seguindo a conversão para minúsculas do PostgreSQL
        /// </summary>
        private static string identificador(string nome)
        {
            // Lowercasing matches PostgreSQL's folding of unquoted names, since a quoted name is
            // case sensitive; null is treated as empty, and inner double quotes are doubled so
            // they stay part of the identifier.
            string coluna = (nome ?? string.Empty).Trim().ToLowerInvariant();
            return "\"" + coluna.Replace("\"", "\"\"") + "\"";
        }


        /// <summary>
        /// Traz a quantidade de Itens atual para ler em tabela e colocar no XML
        /// </summary>
        /// <returns></returns>
        public static int buscaQtdItens(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Only the newest NITEM row by id is read, and its conteudo must convert to an integer
            // or the conversion throws and the method returns 0.
            string SQL = "SELECT conteudo FROM nfe_text WHERE tipo='NITEM' ORDER BY id DESC LIMIT 1";

            NpgsqlCommand Cmd = new NpgsqlCommand(SQL, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = Cmd.ExecuteReader();

                if (Reader.HasRows == true)
                {
                    if (Reader.Read())
                    {
                        return Convert.ToInt32(Reader["conteudo"]);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // With no NITEM row the count starts at 1, while any exception gives 0, so 0
                    // means failure rather than an empty table.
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
    }
}
