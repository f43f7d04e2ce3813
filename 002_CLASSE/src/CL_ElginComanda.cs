/*
 * Request data for a payment transaction that is turned into JSON with Newtonsoft.Json, plus
 * nested types for the result. The top-level properties and the nested Complemento are written as
 * the JSON body. The retorno and estorno properties carry [JsonIgnore], so they stay out of that
 * JSON. Newtonsoft also skips them when reading JSON into this class, so the result has to be read
 * into transactionReturn separately and assigned to retorno.
 */
using Newtonsoft.Json;
using System;


namespace CLASSE
{
    public class CL_ElginComanda
    {
         
        //Dados solicitacao
        public string identificadorOrigem { get; set; }
        public int valor { get; set; }
        public DateTime dataTransacao { get; set; }
        public int moeda { get; set; }
        public string descricao { get; set; }
        public int modalidadeTransacao { get; set; }
        public int parcelas { get; set; }
        public int tipoFinanciamento { get; set; }
        public string codigoDoPedido { get; set; }
        public int prioridade { get; set; }
        public string destino { get; set; }
        public int tipoDestino { get; set; }
        /// <summary>
        /// Sent as a nested JSON object with nome and documento. When this property is null,
        /// Newtonsoft writes "complemento": null under its default settings.
        /// </summary>
        public Complemento complemento { get; set; }
        public class Complemento
        {
            public string nome { get; set; }
            public string documento { get; set; }
        }
         
        //Dados Retornados
        [JsonIgnore]
        public transactionReturn retorno { get; set; }
        /// <summary>
        /// Repeats every request field next to the result fields, so one deserialized response
        /// holds both the echoed request and the outcome.
        /// </summary>
        public class transactionReturn
        {
            public string id { get; set; }
            public int elginRef { get; set; }
            public int intervaloEntreBuscas { get; set; }
            public int maximoIteracoes { get; set; }
            public bool requerConfirmacao { get; set; }
            public string mensagemOperador { get; set; }
            public int status { get; set; }
            public string documento { get; set; }
            public string codigoAutorizacao { get; set; }
            public string bandeira { get; set; }
            public string nsu { get; set; }
            public string adquirente { get; set; }
            public string documentoAdquirente { get; set; }
            public string numeroCartao { get; set; }
            public string dataAutorizacaoPagamento { get; set; }
            /// <summary>
            /// Declared as object, so Newtonsoft fills it with a JToken (JObject, JArray or JValue)
            /// or null, depending on the JSON shape, and callers must inspect the runtime type.
            /// </summary>
            public object viaCliente { get; set; }
            public object viaEstabelecimento { get; set; }
            public string mensagem { get; set; }
            public string resposta { get; set; }
            public string identificadorOrigem { get; set; }
            public int valor { get; set; }
            public DateTime dataTransacao { get; set; }
            public int moeda { get; set; }
            public string descricao { get; set; }
            public int modalidadeTransacao { get; set; }
            public int parcelas { get; set; }
            public int tipoFinanciamento { get; set; }
            public string codigoDoPedido { get; set; }
            public int prioridade { get; set; }
            public string destino { get; set; }
            public int tipoDestino { get; set; }
            /// <summary>
            /// Typed as object here, unlike the typed Complemento on the request side, so it
            /// arrives as a JToken as well.
            /// </summary>
            public object complemento { get; set; }
        }
         
        //Cancelamento
        [JsonIgnore]
        public estornoReturn estorno { get; set; }
        public class estornoReturn
        {
 
        }
         
    }    
}
