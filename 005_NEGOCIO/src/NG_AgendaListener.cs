/*
 * Wraps a DB_AgendaListener so a caller receives only the agenda messages meant for one user and
 * already due. The constructor refreshes the connection from the given string, subscribes its own
 * handler, then starts listening, so the handler is attached before any notification can arrive.
 * Messages that pass the filter are re-raised through NovaMensagem as id and text. Marking a
 * message read and fetching pending messages go to the database layer.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_AgendaListener : Conexao
    {
        private readonly DB_AgendaListener _listener;
        private readonly int _usuarioAtual; // ID do usuário logado

        public event Action<int, string> NovaMensagem;

        public NG_AgendaListener(string connectionString, int usuarioAtual)
        {
            //garante que a conexão está atualizada.
            DB_Funcoes.DesmontaConexao(connectionString);
            // StartListen receives the CONEXAO value produced here, after DesmontaConexao has been
            // given the new connection string.
            CONEXAO = montaDAO(CONEXAO);

            _usuarioAtual = usuarioAtual;
            _listener = new DB_AgendaListener();
            _listener.NovaMensagemRecebida += OnNovaMensagemRecebida;
            _listener.StartListen(CONEXAO);
        }

        private void OnNovaMensagemRecebida(int id, int destinatario, string texto, DateTime dataDisparo)
        {
            //Encaminha o evento apenas se a mensagem for para ele
            if (destinatario == _usuarioAtual && dataDisparo <= DateTime.Now)
            {
                // If nothing is subscribed to NovaMensagem yet, the null-conditional invoke does
                // nothing, and this class does not replay the message later.
                NovaMensagem?.Invoke(id, texto);
            }
        }

        public void MarcarComoLido(int id)
        {
            _listener.MarcarComoLido(id);
        }
        public List<CL_Agenda> BuscarPendentes(int dalbetor, string con)
        {
            return DB_Agenda.buscaPendentesMsg(dalbetor,con);
        }
    }
}
