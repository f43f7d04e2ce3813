using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Participant partners. Defaults are filled on insert and update; delete passes the object
    /// through unchanged.
    /// </summary>
    public class NG_PartSocio
    {
        /// <summary>
        /// Busca o último código de sócio
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public static int buscaCodigoPartSocio(string con)
        {
            return DB_PartSocio.buscaCodigoPartSocio(con);
        }

        /// <summary>
        /// Cadastra o sócio
        /// </summary>
        /// <param name="objPartSocio"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string cadPartSocio(CL_PartSocio objPartSocio, string con)
        {
            // Defaults are filled before the insert.
            objPartSocio = NG_Funcoes.AtribuirValorPadrao<CL_PartSocio>(objPartSocio);
            return DB_PartSocio.cadPartSocio(objPartSocio, con);
        }

        /// <summary>
        /// Altera o sôcio
        /// </summary>
        /// <param name="objPartSocio"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string alteraPartSocio(CL_PartSocio objPartSocio, string con)
        {
            // Defaults are filled before the update as well.
            objPartSocio = NG_Funcoes.AtribuirValorPadrao<CL_PartSocio>(objPartSocio);
            return DB_PartSocio.alteraPartSocio(objPartSocio, con);
        }

        /// <summary>
        /// Exclui o sócio
        /// </summary>
        /// <param name="objPartSocio"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string excluiPartSocio(CL_PartSocio objPartSocio, string con)
        {
            return DB_PartSocio.excluiPartSocio(objPartSocio, con);
        }

        /// <summary>
        /// Lista os sócios de acordo com o código
        /// </summary>
        /// <param name="p_clicod"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_PartSocio> listar(int p_clicod, string con)
        {
            return DB_PartSocio.listar(p_clicod, con);
        }
    }
}
