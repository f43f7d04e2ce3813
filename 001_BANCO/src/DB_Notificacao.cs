/*
 * Stores one push notification as a row of the notificacao table in PostgreSQL. gravaNotificacao
 * rebuilds the shared connection string from con through DB_Funcoes.DesmontaConexao and
 * Conexao.montaDAO, and keeps the new connection in the static Conn. It then inserts the row and
 * returns "OK" on success, or the exception text, which is also logged through
 * DB_Funcoes.gravaErro.
 */
using System;
using Npgsql;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using CLASSE;
using BANCO;

namespace BANCO
{
    public class DB_Notificacao : Conexao
    {
        /// <summary>
        /// Static and reassigned by each call, so it holds the connection made by the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        // Grava uma nova notificação
        public static String gravaNotificacao(CL_PushNotification objNotificacao, String con)
        {
            // desmonta conexão para poder remontar com os dados da conexão, pois pode mudar
                DB_Funcoes.DesmontaConexao(con);
            // Monta a conexão com os valores da Entidade
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Passa a nova conexão para o Npgsql
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO notificacao (n_data, n_acao, n_icone, n_titulo, n_particip, n_parceiro, n_destin, n_mensagem, n_visto, n_mec) VALUES (@n_data, @n_acao, @n_icone, @n_titulo, @n_particip, @n_parceiro, @n_destin, @n_mensagem, @n_visto, @n_mec)", Conn);
                // The timestamp comes from the local clock at insert time, not from the
                // notification object.
                cmd.Parameters.AddWithValue("n_data", DateTime.Now);
                cmd.Parameters.AddWithValue("n_acao", objNotificacao.click_action);
                cmd.Parameters.AddWithValue("n_icone", objNotificacao.icon);
                cmd.Parameters.AddWithValue("n_titulo", objNotificacao.title);
                cmd.Parameters.AddWithValue("n_particip", objNotificacao.particip);
                cmd.Parameters.AddWithValue("n_parceiro", objNotificacao.parceiro);
                cmd.Parameters.AddWithValue("n_destin", objNotificacao.to);
                cmd.Parameters.AddWithValue("n_mensagem", objNotificacao.body);
                cmd.Parameters.AddWithValue("n_visto", objNotificacao.visto);
                cmd.Parameters.AddWithValue("n_mec", objNotificacao.mec);

                // The INSERT has no RETURNING clause, so ExecuteScalar just runs it and its result
                // is dropped.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();

            }
            finally
            {
                // If Open threw, the state is not Open and Close is skipped.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
