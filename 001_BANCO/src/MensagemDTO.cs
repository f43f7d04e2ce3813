/*
 * A plain data holder for a message: its id, recipient, subject, text, send time and read flag.
 */
using System;

namespace BANCO
{
    public class MensagemDTO
    {
        public int Id { get; set; }
        public int Destinatario { get; set; }
        public string assunto { get; set; }
        public string Texto { get; set; }
        public DateTime DataDisparo { get; set; }
        public bool Lido { get; set; }
    }
}
