using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Projects linked to a participant. Writes go through one method that takes a mode flag.
    /// </summary>
    public class NG_PartObras
    {

        /// <summary>
        /// Busca o último código da obra
        /// </summary>
        /// <param name="con"></param>
        /// <returns>Código da obra</returns>
        public static int buscaCod(string con)
        {
            return DB_PartObras.buscaCod(con);
        }

        /// <summary>
        /// Busca a obra de acordo com o código
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="con"></param>
        /// <returns>CL_PartObras</returns>
        public CL_PartObras buscaObra(int codigo, string con)
        {
            return DB_PartObras.buscaObra(codigo, con);
        }

        /// <summary>
        /// Grava a obra
        /// </summary>
        /// <param name="objPartObras"></param>
        /// <param name="altera"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string gravaPartObras(CL_PartObras objPartObras, int altera, string con)
        {
            objPartObras = NG_Funcoes.AtribuirValorPadrao<CL_PartObras>(objPartObras);
            if (altera == 0)
            {
                return DB_PartObras.gravaPartObras(objPartObras, con);
            }
            else
            {
                if (altera == 1)
                {
                    return DB_PartObras.alteraPartObras(objPartObras, con);
                }
                else
                {
                    return DB_PartObras.excluiPartObras(objPartObras, con);
                }
            }
        }

        /// <summary>
        /// Lista as obras de acordo com o código do participante
        /// </summary>
        /// <param name="p_clicod"></param>
        /// <param name="con"></param>
        /// <returns>List com as obras</returns>
        public List<CL_PartObras> listar(int p_clicod, string con)
        {
            return DB_PartObras.listar(p_clicod, con);
        }
    }
}
