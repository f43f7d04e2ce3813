/*
 * Fetches the product rows of one purchase suggestion, chosen by idsug, from DB_SugestaoProdutos.
 */
using CLASSE;
using BANCO;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_SugestaoProdutos
    {
        public List<CL_SugestaoProdutos> buscarListSugestaoCompra(int idsug, string con)
        {
            return DB_SugestaoProdutos.buscarListSugestaoCompra(idsug, con);
        }
    }
}
