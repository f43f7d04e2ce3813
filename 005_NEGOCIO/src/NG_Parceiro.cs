/*
 * Handles CL_Parceiro records through DB_Parceiro: listing, getting the next code, fetching by id,
 * and writing through gravaParceiro. Every write goes through NG_Funcoes.AtribuirValorPadrao
 * first.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Parceiro
    {
        public static String gravaParceiro(CL_Parceiro objParceiro, int altera, string con)
        {
            objParceiro = NG_Funcoes.AtribuirValorPadrao(objParceiro);
            // 0 inserts and 1 updates. Every other value falls through to the delete branch, so an
            // unexpected code, such as 5, deletes.
            if (altera == 0)
            {
                return DB_Parceiro.gravaParceiro(objParceiro, con);
            }
            else if (altera == 1)
            {
                return DB_Parceiro.alteraParceiro(objParceiro, con);
            }
            else
            {
                return DB_Parceiro.excluiParceiro(objParceiro, con);
            }
        }

        public List<CL_Parceiro> listar(string con)
        {
            return DB_Parceiro.listar(con);
        }

        public static int buscaCod(string con)
        {
            return DB_Parceiro.buscaCod(con);
        }

        public CL_Parceiro buscaParceiro(int id, string con)
        {
            return DB_Parceiro.buscaParceiro(id, con);
        }
    }
}
