/*
 * Plain data shape for a Pix charge response, with nested Calendario, Devedor, Valor, Pix and
 * InfoAdicionais types; it has no logic and no serializer attributes, so any mapping relies on the
 * property names exactly as written.
 */
using System;
using System.Collections.Generic;

namespace CLASSE
{
    public class ResponsePixApp
    {
        public string status { get; set; }
        public string location { get; set; }
        public string txid { get; set; }
        public int revisao { get; set; }
        public string chave { get; set; }
        public string solicitacaoPagador { get; set; }
        public Calendario calendario { get; set; }
        public Devedor devedor { get; set; }
        public Valor valor { get; set; }
        /// <summary>
        /// Lists stay null unless something assigns them, so readers should expect null as well as
        /// empty.
        /// </summary>
        public List<Pix> pix { get; set; }
        public List<InfoAdicionais> infoAdicionais { get; set; }

        public class Calendario
        {
            public DateTime criacao { get; set; }
            public int expiracao { get; set; }
        }

        public class Devedor
        {
            public string cpf { get; set; }
            public string nome { get; set; }
        }

        public class Valor
        {
            public double original { get; set; }
        }

        public class Pix
        {
            public string endToEndId { get; set; }
            public string txid { get; set; }
            public double valor { get; set; }
            public DateTime horario { get; set; }
        }

        public class InfoAdicionais
        {
            public string nome { get; set; }
        }

        /// <summary>
        /// Declared after the nested classes but still direct properties of ResponsePixApp, not of
        /// any nested type.
        /// </summary>
        public string pixCopiaECola { get; set; }
        public string urlImagemQrCode { get; set; }

    }

}
