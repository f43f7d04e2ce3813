/*
 * Routes Naovenda records and product-request data to DB_Naovenda. gravaNaovenda runs a single
 * object through NG_Funcoes.AtribuirValorPadrao before saving it. gravaSolicitacaoSugestao does
 * the same for every CL_Est in a list tied to nidsug. buscaSolicProdutos passes its date strings,
 * seller code and tipo through as given.
 */
using CLASSE;
using BANCO;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Naovenda
    {
        public static String gravaNaovenda(CL_Naovenda objNaovenda, string con)
        {
            objNaovenda = NG_Funcoes.AtribuirValorPadrao(objNaovenda);
            return DB_Naovenda.gravaNaovenda(objNaovenda, con);
        }

        public static List<CL_Naovenda> buscaSolicProdutos(string datai, string dataf, int vend, string tipo, string con)
        {
            return DB_Naovenda.buscaSolicProdutos(datai, dataf, vend, tipo, con);
        }

        public static String gravaSolicitacaoSugestao(List<CL_Est> objListEst, int nidsug, string con)
        {
            // A null list reaches DB_Naovenda as null. Otherwise each element is swapped in place
            // for its returned object.
            if (objListEst != null)
            {
                for (int q = 0; q < objListEst.Count; q++)
                {
                    objListEst[q] = NG_Funcoes.AtribuirValorPadrao(objListEst[q]);
                }
            }
            return DB_Naovenda.gravaSolicitacaoSugestao(objListEst, nidsug, con);
        }
    }
}
