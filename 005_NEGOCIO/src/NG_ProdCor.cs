/*
 * Business layer for CL_ProdCor over DB_ProdCor. Reads and buscaCod forward unchanged.
 * gravaProdCor normalizes the object and uses altera to choose the database call.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
   public class NG_ProdCor
    {
        public List<CL_ProdCor> listar(string con)
        {
            return DB_ProdCor.listar(con);
        }

        public CL_ProdCor buscaCor (int c_id, string con)
        {
            return DB_ProdCor.buscaCor(c_id, con);
        }

        /// <summary>
        /// Any altera other than 0 or 1 deletes: 2, 7 and -1 all reach excluiProdCor. No id check
        /// guards any of the three branches.
        /// </summary>
        public static string gravaProdCor (CL_ProdCor objProdCor, int altera, string con)
        {
            objProdCor = NG_Funcoes.AtribuirValorPadrao(objProdCor);

            if (altera == 0)
            {
                return DB_ProdCor.gravaProdCor(objProdCor, con);
            }
            else if (altera == 1)
            {
                return DB_ProdCor.alteraProdCor(objProdCor, con);
            }
            else
            {
                return DB_ProdCor.excluiProdCor(objProdCor, con);
            }
        }

        public static int buscaCod(string con)
        {
            return DB_ProdCor.buscaCod(con);
        }
    }
}
