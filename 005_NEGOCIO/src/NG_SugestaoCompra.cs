/*
 * Prepares a purchase suggestion and its stock items for DB_SugestaoCompra, which saves them under
 * nidsug, and lists saved suggestions.
 */
using CLASSE;
using BANCO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NEGOCIO
{
    public class NG_SugestaoCompra
    {
        public static string gravaSugestaoCompra(List<CL_Est> objListEst, CL_SugestaoCompra objSugestaoCompra, int nidsug, string con)
        {
            objSugestaoCompra = NG_Funcoes.AtribuirValorPadrao<CL_SugestaoCompra>(objSugestaoCompra);

            // A null list skips this loop and is still passed on. Otherwise each element is
            // replaced, in the caller's own list, by the AtribuirValorPadrao result.
            if(objListEst != null)
            {
                for (int q = 0; q < objListEst.Count; q++)
                {
                    objListEst[q] = NG_Funcoes.AtribuirValorPadrao<CL_Est>(objListEst[q]);
                }
            }

           return DB_SugestaoCompra.gravaSugestaoCompra(objListEst, objSugestaoCompra, nidsug, con);

        }

        public List<CL_SugestaoCompra> buscarSugestaoCompra(string con)
        {
            return DB_SugestaoCompra.buscarSugestaoCompra(con);
        }
    }
}
