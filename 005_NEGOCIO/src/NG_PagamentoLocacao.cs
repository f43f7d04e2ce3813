/*
 * Handles payment records through DB_PagamentoLocacao: getting the next code, fetching by lcto,
 * listing by client, contract and a due-date string range, and writing through gravaPgto.
 * gravaPgto receives both a list and a single object, and altera decides which one the database
 * call uses.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PagamentoLocacao
    {
        public static int buscaCodigo(string con)
        {
            return DB_PagamentoLocacao.buscaCodigo(con);
        }

        public CL_PagamentoLocacao buscaPgto(int lcto, string con)
        {
            return DB_PagamentoLocacao.buscaPgto(lcto, con);
        }

        public static String gravaPgto(List<CL_PagamentoLocacao> objListPgto, CL_PagamentoLocacao objPgto, int altera, string con)
        {
            // AtribuirValorPadrao runs on the single object and on every list entry before altera
            // is checked, so both are replaced no matter which branch runs.
            objPgto = NG_Funcoes.AtribuirValorPadrao(objPgto);
            if (objListPgto != null)
            {
                for (int q = 0; q < objListPgto.Count; q++)
                {
                    objListPgto[q] = NG_Funcoes.AtribuirValorPadrao(objListPgto[q]);
                }
            }

            // altera 0 saves the whole list and ignores objPgto. Values 1 and 2 update or delete
            // objPgto alone and ignore the list. Any other value returns a fixed error message.
            if (altera == 0)
            {
                return DB_PagamentoLocacao.gravaPgto(objListPgto, con);
            }
            else if (altera == 1)
            {
                return DB_PagamentoLocacao.alteraPgto(objPgto, con);
            }
            else if (altera == 2)
            {
                return DB_PagamentoLocacao.excluiPgto(objPgto, con);
            }
            else
            {
                return "Erro - Entre em contato com a valdora";
            }
        }

        public List<CL_PagamentoLocacao> listar(int clicod, int contrato, string dtavctoI, string dtavctoF, string con)
        {
            return DB_PagamentoLocacao.listar(clicod, contrato, dtavctoI, dtavctoF, con);
        }
    }
}
