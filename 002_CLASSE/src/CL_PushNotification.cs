/*
 * Plain data classes for sending a push message and reading its reply: mensagem pairs one
 * CL_PushNotification with a to value, and retorno gathers success, failure and canonical_ids
 * counts plus a list of message entries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_PushNotification
    {
        public string title { get; set; }
        public string body { get; set; }
        public string click_action { get; set; }
        public string icon { get; set; }
        public string to { get; set; }
        public int particip { get; set; }
        public int parceiro { get; set; }
        public int mec { get; set; }
        public string visto { get; set; }

        public class mensagem
        {
            public CL_PushNotification notification { get; set; }
            public string to { get; set; }
        }

        public class retorno
        {
            public long multicast_id { get; set; }
            public int success { get; set; }
            public int failure { get; set; }
            public int canonical_ids { get; set; }
            /// <summary>
            /// Each message entry has a message_id and an error field for one result.
            /// </summary>
            public List<message> results { get; set; }
        }

        public class message
        {
            public string message_id { get; set; }
            public string error { get; set; }
        }
    }
}
