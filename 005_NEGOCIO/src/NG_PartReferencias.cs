using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Participant references, passed through to the data layer. Defaults are filled only on
    /// insert.
    /// </summary>
    public class NG_PartReferencias
    {

        /// <summary>
        /// Lista as referencias do participante
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="tiporef"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_PartReferencias> listar(int codigo, string tiporef, string con)
        {
            return DB_PartReferencias.listar(codigo, tiporef, con);
        }


        /// <summary>
        /// Busca o código da referência
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public static int buscaCodigoPartReferencias(string con)
        {
            return DB_PartReferencias.buscaCodigoPartReferencias(con);
        }

        /// <summary>
        /// Cadastra as referências do participante
        /// </summary>
        /// <param name="objPartReferencias"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string cadPartReferencias(CL_PartReferencias objPartReferencias, string con)
        {
            // Defaults are filled before the insert so unset fields reach the data layer with
            // values.
            objPartReferencias = NG_Funcoes.AtribuirValorPadrao<CL_PartReferencias>(objPartReferencias);
            return DB_PartReferencias.cadPartReferencias(objPartReferencias, con);
        }

        /// <summary>
        /// Exclui as referências do participante
        /// </summary>
        /// <param name="objPartReferencias"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string excluiPartReferencias(CL_PartReferencias objPartReferencias, string con)
        {
            return DB_PartReferencias.excluiPartReferencias(objPartReferencias, con);
        }
    }
}
