/*
 * Business layer for CL_ProdTamanho over DB_ProdTamanho. listar, buscaCod and buscaTamanho forward
 * directly, and gravaProdTamanho normalizes the object before choosing a write by altera.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
   public class NG_ProdTamanho
    {
        public List<CL_ProdTamanho> listar(string con)
        {
            return DB_ProdTamanho.listar(con);
        }

        public static int buscaCod(string con)
        {
            return DB_ProdTamanho.buscaCod(con);
        }

        public CL_ProdTamanho buscaTamanho(int p_id, string con)
        {
            return DB_ProdTamanho.buscaTamanho(p_id, con);
        }

        /// <summary>
        /// altera 0 inserts and 1 updates; every other value deletes, including 2, 5 and -1. No id
        /// is checked before any branch.
        /// </summary>
        public static string gravaProdTamanho(CL_ProdTamanho objTamahoProd, int altera, string con)
        {
            objTamahoProd = NG_Funcoes.AtribuirValorPadrao(objTamahoProd);

                if (altera == 0)
                {
                    return DB_ProdTamanho.cadastraTamanho(objTamahoProd, con);
                }
                else if (altera == 1)
                {
                    return DB_ProdTamanho.alteraTamanho(objTamahoProd, con);
                }
                else
                {
                    return DB_ProdTamanho.excluiTamanho(objTamahoProd, con);
                }
            
        }
    }
}
