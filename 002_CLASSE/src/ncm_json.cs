/*
 * Defines the shape Json.NET deserializes a nomenclature list into: update metadata, one
 * Nomenclatura per entry, and the Anexo lists of each entry. Dates stay unparsed strings, and
 * lists start empty, so a missing JSON array gives an empty list, not null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CLASSE
{
    public class ncm_json
    {
        public string Data_Ultima_Atualizacao_NCM { get; set; }
        public string Ato { get; set; }

        public List<Nomenclatura> Nomenclaturas { get; set; } = new List<Nomenclatura>();
    }

    public class Nomenclatura
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Data_Inicio { get; set; }
        public string Data_Fim { get; set; }
        public string Tipo_Ato { get; set; }
        public int Numero_Ato { get; set; }
        public int Ano_Ato { get; set; }
        public string ato { get; set; }
        public string cst { get; set; }
        public string cclasstrib { get; set; }
        public List<Anexo> Anexos { get; set; } = new List<Anexo>();
        public List<Anexo> Anexos_excecao_prioritaria { get; set; } = new List<Anexo>();
    }

    public class Anexo
    {
        public string Legislacao { get; set; }

        // Propriedade para serialização/deserialização
        [JsonProperty("Anexo")]
        private string AnexoSetter { set => AnexoNome = value; }
        /// <summary>
        /// Filled from the JSON key Anexo through the private, write-only AnexoSetter; that setter
        /// has no getter, so serialization writes this value under the name AnexoNome instead.
        /// </summary>
        public string AnexoNome { get; set; }
        public string CST { get; set; }
        public string cClassTrib { get; set; }
    }

}
