/*
 * Holds the fields of a transaction request together with slots for its responses; the nine
 * request fields are serialized by Newtonsoft.Json, while retorno and transaction carry the result
 * of starting the transaction and of querying it.
 */
using CLASSE.OUTROS;
using System.Windows.Forms;
using Operacoes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CLASSE.VERO
{
    public class CL_VeroTransaction
    {

        public string pdvToken { get; set; }
        public string pdvVersion { get; set; }
        public string merchantDocumentNumber { get; set; }
        public string amount { get; set; }
        public string method { get; set; }
        public bool print { get; set; }
        public bool waitUser { get; set; }
        public string comments { get; set; }
        public string group { get; set; }


        /// <summary>
        /// JsonIgnore keeps this response object out of the request JSON, so serializing the
        /// instance sends only the request fields.
        /// </summary>
        [JsonIgnore]
        public transactionReturn retorno { get; set; }

        [JsonIgnore]
        public transactionQuery transaction { get; set; }

        public class transactionReturn
        {
            public string transaction_token { get; set; }
            public int error_code { get; set; }
            public string error_message { get; set; }
        }

        public class transactionQuery
        {
            public string status { get; set; }
            /// <summary>
            /// A decimal here while the request amount is a string, so moving a value between them
            /// needs a conversion.
            /// </summary>
            public decimal amount { get; set; }
            public string transaction_name { get; set; }
            public string card_brand { get; set; }
            public string card_pan { get; set; }
            public string auth_code { get; set; }
            public string nsu { get; set; }
            public string receipt_store { get; set; }
            public string receipt_client { get; set; }
            public string date_created { get; set; }
            public string date_started { get; set; }
            public string date_ended { get; set; }
            public string group { get; set; }

        }

    }
}
