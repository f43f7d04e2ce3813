/*
 * Loads a validation result from an XML file rooted at Validacao and splits its xMotivo text into
 * one entry per Linha: marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Reflection.Emit;

namespace CLASSE.ValidacaoDFe
{
    [XmlRoot("Validacao")]
    public class CL_Avalidar
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        [XmlIgnore]
        public List<string> ListaErros => ExtrairErros(xMotivo);
        public static CL_Avalidar Ler(string caminho)
        {
            using (var fs = new FileStream(caminho, FileMode.Open))
            {
                var serializer = new XmlSerializer(typeof(CL_Avalidar));
                return (CL_Avalidar)serializer.Deserialize(fs);
            }
        }
        /// <summary>
        /// Splits on "Linha:", re-adds the prefix and drops entries containing "Final da
        /// validação": "Linha: 3 erro Linha: 5 Final da validação" gives ["Linha:3 erro"]; null
        /// text gives an empty list.
        /// </summary>
        private List<string> ExtrairErros(string texto)
        {
            return texto?.Split(new[] { "Linha:" }, StringSplitOptions.RemoveEmptyEntries)
                         .Select(e => "Linha:" + e.Trim())
                         .Where(e => !e.Contains("Final da validação"))
                         .ToList() ?? new List<string>();
        }
    }
}
