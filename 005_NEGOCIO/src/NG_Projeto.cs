/*
 * Business-layer entry for CL_Projeto records, forwarding each call to BANCO.DB_Projeto with the
 * con string. buscaCodigo and gravaProjeto are static, while buscaProjeto and listar need an
 * instance. Every result is returned as the data layer gives it.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Projeto
    {
        public static int buscaCodigo(string con)
        {
            return BANCO.DB_Projeto.buscaCodigo(con);
        }

        public CLASSE.CL_Projeto buscaProjeto(int prj_cod, string con)
        {
            return BANCO.DB_Projeto.buscaProjeto(prj_cod, con);
        }
        /// <summary>
        /// altera selects the write: 0 inserts through gravaProjeto and 1 updates through
        /// alteraProjeto. Every other value, including 2 or -1, reaches excluiProjeto, because the
        /// last branch has no test.
        /// </summary>
        public static string gravaProjeto(CLASSE.CL_Projeto objProjeto, int altera, string con) 
        {
            objProjeto = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Projeto>(objProjeto);

            if (altera == 0)
            {
                return BANCO.DB_Projeto.gravaProjeto(objProjeto, con);
            }
            else if (altera == 1)
            {
                return BANCO.DB_Projeto.alteraProjeto(objProjeto, con);
            }

            else
            {
                return BANCO.DB_Projeto.excluiProjeto(objProjeto, con);
            }
        }

        public List<CLASSE.CL_Projeto> listar(string pesquisa, string filtro, string con)
        {
            return BANCO.DB_Projeto.listar(pesquisa, filtro, con);
        }

    }
}
