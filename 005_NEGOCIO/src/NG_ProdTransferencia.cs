/*
 * Business-layer pass-through for product transfer records: each method hands its arguments to the
 * matching BANCO.DB_ProdTransferencia method with the same con string and returns that result
 * unchanged. Write paths first run the objects through NG_Funcoes.AtribuirValorPadrao.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ProdTransferencia
    {
        /// <summary>
        /// altera 0 saves; any other value, such as 1 or 2, deletes, because there is no update
        /// branch here.
        /// </summary>
        public static string gravaProdTransf(CLASSE.CL_ProdTransferencia objProdTransf, int altera, string con)
        {
            objProdTransf = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_ProdTransferencia>(objProdTransf);

            if (altera == 0)
                return BANCO.DB_ProdTransferencia.gravaProdTransf(objProdTransf, con);
            else
                return BANCO.DB_ProdTransferencia.excluiProdTransf(objProdTransf, con);
        }

        public List<CLASSE.CL_ProdTransferencia> listar(int n_id, string con)
        {
            return BANCO.DB_ProdTransferencia.listar(n_id, con);
        }

        public static string atualizaPrecoTransferencia(List<CLASSE.CL_ProdTransferencia> objListProdTransf, string sqlProd, string con) 
        {
            if (objListProdTransf != null)
            {
                // Each element is replaced in place by the returned object, so the caller's list
                // holds the results. A null list skips the loop and is still forwarded.
                for (int q = 0; q < objListProdTransf.Count; q++)
                {
                    objListProdTransf[q] = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_ProdTransferencia>(objListProdTransf[q]);
                }
            }
            return BANCO.DB_ProdTransferencia.atualizaPrecoTransferencia(objListProdTransf, sqlProd, con);
        }
    }
}
