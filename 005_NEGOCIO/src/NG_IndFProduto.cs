/*
 * Business layer for product sheet records over DB_IndFProduto. Searches and id lookups pass
 * straight through, while gravaFichaProduto checks the product code and then chooses one of four
 * write operations by mode.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_IndFProduto
    {
        public List<CL_IndFProduto> buscarfichaproduto(string estcod, string con, int qtdPrevisao)
        {
            return DB_IndFProduto.buscarfichaproduto(estcod, con, qtdPrevisao);
        }

        public static int buscaid(string con)
        {
            return DB_IndFProduto.buscaid(con);
        }

        public static string gravaFichaProduto(CL_IndFProduto objIndFProduto, int altera, string con)
        {
            objIndFProduto = NG_Funcoes.AtribuirValorPadrao(objIndFProduto);
            // The check runs after AtribuirValorPadrao, on the returned object; an empty f_produto
            // stops the call with the fill-in-code message.
            if (objIndFProduto.f_produto != "")
            {
                // Mode 0 registers, 1 alters, 2 calls excluiFichaProduto and 3 calls
                // apagaFichaProduto, two separate deletion paths in the database layer; any other
                // mode gets the contact message.
                if (altera == 0)
                {
                    return DB_IndFProduto.cadastraFichaProduto(objIndFProduto, con);
                }
                else if (altera == 1)
                {
                    return DB_IndFProduto.alteraFichaProduto(objIndFProduto, con);
                }
                else if (altera == 2)
                {
                    return DB_IndFProduto.excluiFichaProduto(objIndFProduto, con);
                }
                else if (altera == 3)
                {
                    return DB_IndFProduto.apagaFichaProduto(objIndFProduto, con);
                }
                return "ENTRAR EM CONTATO COM A DORLANEX";
            }
            return "PREENCHER CÓDIGO";
        }

        public CL_IndFProduto buscaIdFichaProduto(int id, string estcod, string tipo, string con)
        {
            return DB_IndFProduto.buscaIdFichaProduto(id, estcod, tipo, con);

        }
    }
}
