/*
 * Business layer for product families: listing by search text, lookup by code and type, next-code
 * lookup, and saves that validate before calling DB_FamiliaProdutos.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_FamiliaProdutos
    {
        public List<CL_FamiliaProdutos> listar(string pesquisa, string con)
        {
            return DB_FamiliaProdutos.listar(pesquisa, con);
        }

        public CL_FamiliaProdutos buscaFamilia(string codigo, int tipo, string con)
        {
            return DB_FamiliaProdutos.buscaFamilia(codigo, tipo, con);
        }        

        public static int buscaCod(string con)
        {
            return DB_FamiliaProdutos.buscaCod(con);
        }

        public static string gravaFamilia(CL_FamiliaProdutos objFamilia, int altera, string con)
        {
            objFamilia = NG_Funcoes.AtribuirValorPadrao(objFamilia) as CL_FamiliaProdutos;
            // After defaults, f_id must be above zero and f_nome non-empty. Either failure returns
            // a prompt without touching the database. For example, f_id 0 returns the code prompt
            // even when the name is also blank.
            if (objFamilia.f_id > 0)
            {
                if (objFamilia.f_nome != "")
                {
                    // Codes 0, 1 and 2 insert, update and delete; any other value returns a
                    // support message.
                    if (altera == 0)
                    {
                        return DB_FamiliaProdutos.cadFamilia(objFamilia, con);
                    }
                    else if (altera == 1)
                    {
                        return DB_FamiliaProdutos.alteraFamilia(objFamilia, con);
                    }
                    else if (altera == 2)
                    {
                        return DB_FamiliaProdutos.excluiFamilia(objFamilia, con);
                    }
                    else
                        return "Entrar em contato com a NORTEVIA";
                }
                else
                    return "Preencher DESCRIÇÃO";
            }
            else
                return "Preencher Código";
        }
    }
}
