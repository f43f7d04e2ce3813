/*
 * Nested JSON models for Newtonsoft.Json: Servico pairs a service name with a data string, and
 * Cabecalho wraps an infoCabecalho header with a list of Produto entries. Each class uses opt-in
 * serialization, so only members marked JsonProperty are read or written.
 */
using ExcelDataReader;
using FontAwesome.Sharp;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Produtos : Form
    {
        /// <summary>
        /// Under OptIn, any new member without JsonProperty is skipped in both directions.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class Servico
        {
            [JsonProperty]
            public string nomeServico { get; set; }
            [JsonProperty]
            public string dados { get; set; }

        }
        [JsonObject(MemberSerialization.OptIn)]
        public class Cabecalho
        {
            [JsonProperty]
            public infoCabecalho cabecalho { get; set; }
            /// <summary>
            /// The JSON key must be "produto"; when it is absent the list stays null.
            /// </summary>
            [JsonProperty]
            public List<Produto> produto { get; set; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class Produto
        {
            [JsonProperty]
            public string codigo { get; set; }
            /// <summary>
            /// If the key is absent, the setter never runs and the value stays DateTime.MinValue.
            /// </summary>
            [JsonProperty]
            public DateTime dtultcons { get; set; }
            [JsonProperty]
            public DateTime dtrev { get; set; }
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class infoCabecalho
        {
            [JsonProperty]
            public string cnpj { get; set; }
            [JsonProperty]
            public string uf { get; set; }
            [JsonProperty]
            public int produtosRetornados { get; set; }
            [JsonProperty]
            public string mensagem { get; set; }

        }
    }
}
