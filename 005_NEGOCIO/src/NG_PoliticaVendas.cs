/*
 * Business layer for CL_PoliticaVendas over DB_PoliticaVendas. Reads and buscaCod forward
 * unchanged. gravaPoliticaVendas normalizes the object and dispatches on altera.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
   public class NG_PoliticaVendas
    {
        public List<CL_PoliticaVendas> listar(string con)
        {
            return DB_PoliticaVendas.listar(con);
        }

        public CL_PoliticaVendas buscaPoliticaVendas(int codigo, string con)
        {
            return DB_PoliticaVendas.buscaPoliticaVendas(codigo, con);
        }

        /// <summary>
        /// No id is checked before the write, unlike the Plug writers. altera 0 inserts, 1 updates
        /// and 2 deletes. Any other code returns a fixed error string and never reaches the
        /// database.
        /// </summary>
        public static string gravaPoliticaVendas(CL_PoliticaVendas objPoliticaVendas, int altera, string con)
        {
            objPoliticaVendas = NG_Funcoes.AtribuirValorPadrao(objPoliticaVendas);

            if (altera == 0)
            {
                return DB_PoliticaVendas.cadastraPoliticaVendas(objPoliticaVendas, con);
            }
            else if (altera == 1)
            {
                return DB_PoliticaVendas.alteraPoliticaVendas(objPoliticaVendas, con);
            }
            else if (altera == 2)
            {
                return DB_PoliticaVendas.excluiPoliticaVendas(objPoliticaVendas, con);
            }
            else
            {
                return "Erro ao gravar. Entre em contato com a ZENTRIX";
            }

        }

        public static int buscaCod(string con)
        {
            return DB_PoliticaVendas.buscaCod(con);
        }
    }
}
