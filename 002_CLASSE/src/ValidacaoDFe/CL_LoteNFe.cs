/*
 * Reads a DadosLoteNfe XML file into CL_LoteNFe, whose only content is NumeroLoteGerado.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace CLASSE.ValidacaoDFe
{
    [XmlRoot("DadosLoteNfe")]

    public class CL_LoteNFe
    {

        /// <summary>
        /// Reads as 0 when the element is absent.
        /// </summary>
        public int NumeroLoteGerado { get; set; }


        /// <summary>
        /// FileMode.Open requires an existing file; a missing file, bad XML or a different root all
        /// end in the catch and return null.
        /// </summary>
        public static CL_LoteNFe? Ler(string caminho)
        {

            try
            {
                using (FileStream arquivoLote = new FileStream(caminho, FileMode.Open))
                {
                    XmlSerializer serializador = new XmlSerializer(typeof(CL_LoteNFe));
                    return (CL_LoteNFe)serializador.Deserialize(arquivoLote);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
        }
    }
}
