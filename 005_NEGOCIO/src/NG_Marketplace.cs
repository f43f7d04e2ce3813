/*
 * Business layer for marketplace records that hands each request, with its connection string, to
 * DB_Marketplace. Saving first fills default values on the object, then a numeric mode picks
 * insert, update or delete.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Marketplace
    {
        public List<CL_Marketplace> listar(string con, string m_nome)
        {
            return DB_Marketplace.listar(con, m_nome);
        }

        public static int buscaCod(string con)
        {
            return DB_Marketplace.buscaCod(con);
        }

        public CL_Marketplace buscaMarketplace(int m_id, string con)
        {
            return DB_Marketplace.buscaMarketplace(m_id, con);
        }

        public static string gravaMarketplace(CL_Marketplace objMarketplace, int altera, string con)
        {
            // Defaults are applied before the mode check, so removal also receives the filled
            // object.
            objMarketplace = NG_Funcoes.AtribuirValorPadrao<CL_Marketplace>(objMarketplace);

            if (altera == 0) //Inserir
            {
                return DB_Marketplace.gravaMarketplace(objMarketplace, con);
            }
            else if (altera == 1) //Alterar
            {
                return DB_Marketplace.alteraMarketplace(objMarketplace, con);
            }
            else if (altera == 2) //Remover
            {
                return DB_Marketplace.excluiMarketplace(objMarketplace, con);
            }
            // Any mode other than 0, 1 or 2 reaches no database call and returns "ERRO".
            return "ERRO";
        }
    }
}
