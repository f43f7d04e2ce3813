using System;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Keeps one dedicated connection subscribed to the novamensagem channel and raises
    /// NovaMensagemRecebida for each notified reminder that is due and unread.
    /// </summary>
    public class DB_AgendaListener : IDisposable
    {
        private NpgsqlConnection _listenConn;
        private string _connectionString;

        // Evento público
        public event Action<int, int, string, DateTime> NovaMensagemRecebida;

        public void StartListen(string con)
        {
            // Timeouts are appended only when no CommandTimeout is present already.
            if (!con.Contains("CommandTimeout"))
            {
                con += ";CommandTimeout=300;Timeout=30;Keepalive=60";
            }

            _connectionString = con;

            AbrirConexao();

            // Loop de espera em background
            Task.Run(() =>
            {
                // Runs until Dispose clears _ativo; a failed wait pauses 5 seconds and then
                // reopens the connection.
                while (_ativo)
                {
                    try
                    {
                        // Notifications are delivered while Wait blocks; after 60 seconds with
                        // none it simply returns and the loop waits again.
                        _listenConn.Wait(60000); // espera notificação com timeout de 1 minuto
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("[LISTEN] Erro: " + ex.Message);
                        Thread.Sleep(5000);
                        if (_ativo)
                        {
                            TentarReconectar();
                        }
                    }
                }
            });
        }

        private void AbrirConexao()
        {
            try
            {
                // Disposes the previous connection on reconnect so only one listening connection
                // exists at a time.
                _listenConn?.Dispose();
                _listenConn = new NpgsqlConnection(_connectionString);
                _listenConn.Open();

                using (var listenCmd = new NpgsqlCommand("LISTEN novamensagem;", _listenConn))
                {
                    listenCmd.CommandTimeout = 300;
                    listenCmd.ExecuteNonQuery();
                }

                // Handler is attached to the new connection each time it opens, so the old
                // connection's handler goes with it.
                _listenConn.Notification += (o, e) =>
                {
                    // The payload must be the numeric agenda id; anything else is ignored.
                    if (int.TryParse(e.Payload, out int idMensagem))
                    {
                        // The row is read back so a notification for an entry not yet due, already
                        // read or without warning raises no event.
                        var mensagem = ObterMensagemPorId(idMensagem);
                        if (mensagem != null)
                        {
                            NovaMensagemRecebida?.Invoke(mensagem.Id, mensagem.Destinatario, mensagem.Texto, mensagem.DataDisparo);
                        }
                    }
                };

                Console.WriteLine("[LISTEN] Conexão aberta e aguardando notificações...");
            }
            catch (Exception ex)
            {
                // Failures here are only logged, so TentarReconectar's own catch is normally not
                // reached.
                Console.WriteLine("[LISTEN] Falha ao abrir conexão: " + ex.Message);
            }
        }

        private void TentarReconectar()
        {
            try
            {
                AbrirConexao();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[RECONNECT] Erro: " + ex.Message);
            }
        }

        private MensagemDTO ObterMensagemPorId(int id)
        {
            try
            {
                using (var conn = new NpgsqlConnection(_connectionString))
                {
                    conn.Open();

                    using (var cmd = new NpgsqlCommand(
                        "\r\n                    SELECT a_id, a_data, a_usuario, a_assunto, a_obs\r\n                    FROM agenda\r\n                    WHERE a_id = @id \r\n                      AND a_avisar = 'S' \r\n                      AND a_leitura = 'N'\r\n                      AND a_data <= now();", conn))
                    {
                        cmd.CommandTimeout = 120;
                        // Empty asunto or obs would fail GetString on NULL; that error is logged
                        // and null is returned.
                        cmd.Parameters.AddWithValue("@id", id);

                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                return new MensagemDTO
                                {
                                    Id = reader.GetInt32(0),
                                    DataDisparo = reader.GetDateTime(1),
                                    Destinatario = reader.GetInt32(2),
                                    assunto = reader.GetString(3),
                                    Texto = reader.GetString(4),
                                    Lido = false
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ObterMensagemPorId] Erro: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Sets a_leitura to 'S' so the reminder is no longer returned by the queries above; errors
        /// are only logged.
        /// </summary>
        public void MarcarComoLido(int id)
        {
            try
            {
                using (var conn = new NpgsqlConnection(_connectionString))
                {
                    conn.Open();

                    using (var cmd = new NpgsqlCommand("UPDATE agenda SET a_leitura = 'S' WHERE a_id = @id;", conn))
                    {
                        cmd.Parameters.AddWithValue("@id", id);
                        cmd.CommandTimeout = 60;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[MarcarComoLido] Erro: " + ex.Message);
            }
        }

        public void Dispose()
        {
            // Cleared first so the background loop stops instead of reconnecting after the close.
            _ativo = false;
            if (_listenConn != null)
            {
                _listenConn.Close();
                _listenConn.Dispose();
            }
        }

        private bool _ativo = true;
    }
}
