using Newtonsoft.Json;

namespace CLASSE.Hubsell
{
    /// <summary>
    /// Product sent to the Hubsell API (NG_Hubsell.enviaProduto). The properties are named in the
    /// C# way by that caller; the JSON names are lowercase like the other Hubsell shapes (Sku,
    /// Marca, Categoria).
    /// </summary>
    public class Produto
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }
        [JsonProperty("nome")]
        public string Nome { get; set; }
        [JsonProperty("nomeReduzido")]
        public string NomeReduzido { get; set; }
        [JsonProperty("descricao")]
        public string Descricao { get; set; }
        [JsonProperty("codigoMarca")]
        public string CodigoMarca { get; set; }
        [JsonProperty("codigoCategoria")]
        public string CodigoCategoria { get; set; }
        [JsonProperty("custo")]
        public double Custo { get; set; }
        [JsonProperty("genero")]
        public string Genero { get; set; }
    }
}
