/*
 * Manages CL_PartBens records through DB_PartBens: getting the next code, listing by p_clicod, and
 * writing through gravaPartBens. Before the write, the object is replaced with the result of
 * NG_Funcoes.AtribuirValorPadrao.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PartBens
    {
        public static int buscaCodigo(string con)
        {
            return DB_PartBens.buscaCodigo(con);
        }

        public List<CL_PartBens> listar(int p_clicod, string con)
        {
            return DB_PartBens.listar(p_clicod, con);
        }

        public static String gravaPartBens(CL_PartBens objPartBens, int altera_bens, string con)
        {
            objPartBens = NG_Funcoes.AtribuirValorPadrao(objPartBens);
            // These codes start at 1, unlike the other wrappers in this document: 1 inserts, 2
            // updates and 3 deletes. Passing 0 or any other value returns an error message with no
            // database call.
            if (altera_bens == 1)
            {
                return DB_PartBens.cadastraBem(objPartBens, con);
            }
            else if (altera_bens == 2)
            {
                return DB_PartBens.alteraBem(objPartBens, con);
            }
            else if (altera_bens == 3)
            {
                return DB_PartBens.excluiBem(objPartBens, con);
            }
            else
            {
                return "Erro no tipo do bem. Entrar em contato com a VALDORA";
            }
        }
    }
}
