using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Identification records for a participant. A single method inserts, updates or deletes,
    /// chosen by a mode flag.
    /// </summary>
    public class NG_PartIdentificacao
    {
        /// <summary>
        /// Busca o último código de identificador de acordo com o participante
        /// </summary>
        /// <param name="con"></param>
        /// <returns>Código da identificação</returns>
        public static int buscaCod(string con)
        {
            return DB_PartIdentificacao.buscaCod(con);
        }

        /// <summary>
        /// Lista as partes de acordo com a pesquisa
        /// </summary>
        /// <param name="pesquisa"></param>
        /// <param name="con"></param>
        /// <returns>Lista com as partes</returns>
        public List<CL_PartIdentificacao> listar(string pesquisa, string con)
        {
            return DB_PartIdentificacao.listar(pesquisa, con);
        }

        /// <summary>
        /// Busca a parte de identificação de acordo com o código
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="con"></param>
        /// <returns>Class CL_PartIdentificac</returns>
        public CL_PartIdentificacao buscaPartIdent(int codigo, string con)
        {
            return DB_PartIdentificacao.buscaPartIdent(codigo, con);
        }

        /// <summary>
        /// Grava parte da identificação
        /// </summary>
        /// <param name="objPartIdent"></param>
        /// <param name="altera"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string gravaPartIdent(CL_PartIdentificacao objPartIdent, int altera, string con)
        {
            // Defaults are applied even before a delete.
            objPartIdent = NG_Funcoes.AtribuirValorPadrao<CL_PartIdentificacao>(objPartIdent);
            if (altera == 0)
            {
                return DB_PartIdentificacao.gravaPartIdent(objPartIdent, con);
            }
            else
            {
                if (altera == 1)
                {
                    return DB_PartIdentificacao.alteraPartIdent(objPartIdent, con);
                }
                else
                {
                    return DB_PartIdentificacao.excluiPartIdent(objPartIdent, con);
                }
            }
        }

    }
}
