/*
 * Wrapper for CL_SatisfacaoPergunta over BANCO.DB_SatisfacaoPergunta. It has two static code
 * lookups: buscaCod takes only con, and buscaCodPergunta also takes a pesquisa int that is
 * forwarded as is. listar filters by the same kind of pesquisa int. Reads return the data layer's
 * result unchanged.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_SatisfacaoPergunta
    {
        public List<CLASSE.CL_SatisfacaoPergunta> listar(int pesquisa, string con)
        {
            return BANCO.DB_SatisfacaoPergunta.listar(pesquisa, con);
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_SatisfacaoPergunta.buscaCod(con);
        }

        public static int buscaCodPergunta(int pesquisa, string con)
        {
            return BANCO.DB_SatisfacaoPergunta.buscaCodPergunta(pesquisa, con);
        }
        /// <summary>
        /// The object is passed through AtribuirValorPadrao first. altera 0 inserts through
        /// gravaPergunta and 1 updates through alteraPergunta. Every other value reaches
        /// excluiPergunta, because the final else has no test.
        /// </summary>
        public static string gravaPergunta(CLASSE.CL_SatisfacaoPergunta objSatisfacaoPergunta, int altera, string con)
        {
            objSatisfacaoPergunta = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_SatisfacaoPergunta>(objSatisfacaoPergunta);

            if (altera == 0)
            {
                return BANCO.DB_SatisfacaoPergunta.gravaPergunta(objSatisfacaoPergunta, con);
            }
            else if (altera == 1)
            {
                return BANCO.DB_SatisfacaoPergunta.alteraPergunta(objSatisfacaoPergunta, con);
            }

            else
            {
                return BANCO.DB_SatisfacaoPergunta.excluiPergunta(objSatisfacaoPergunta, con);
            }
        }

        public CLASSE.CL_SatisfacaoPergunta buscaPergunta(int codigo, string con)
        {
            return BANCO.DB_SatisfacaoPergunta.buscaPergunta(codigo, con);
        }
    }
}
