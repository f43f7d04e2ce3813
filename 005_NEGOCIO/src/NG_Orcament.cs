/*
 * Covers CL_Orcament records: search by date range, client, address code, seller and tipo; get the
 * next code; load the rows of one orc_cod; release an orcamento; and run writes through
 * gravaOrcamento. Writes first pass the object through NG_Funcoes.AtribuirValorPadrao and then
 * pick the DB_Orcament call from altera.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Orcament
    {
        public List<CL_Orcament> pesquisaOrcament(DateTime dataI, DateTime dataF, int clicod, int codend, int vend, string tipo, string con)
        {
            return DB_Orcament.pesquisaOrcament(dataI, dataF, clicod, codend, vend, tipo, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Orcament.buscaCod(con);
        }

        public static String gravaOrcamento(CL_Orcament objOrcament, int altera, string con)
        {
            objOrcament = NG_Funcoes.AtribuirValorPadrao(objOrcament);
            // altera 0 inserts, 1 updates, 2 deletes the record and 3 removes a product from it.
            // Any other value, such as 4, returns "Erro" with no database call.
            if (altera == 0)
            {
                return DB_Orcament.gravaOrcamento(objOrcament, con);
            }
            else if (altera == 1)
            {
                return DB_Orcament.alteraOrcamento(objOrcament, con);
            }
            else if (altera == 2)
            {
                return DB_Orcament.excluiOrcamento(objOrcament, con);
            }
            else if (altera == 3)
            {
                return DB_Orcament.excluiProdutoOrcamento(objOrcament, con);
            }
            else return "Erro";
        }

        public List<CL_Orcament> buscaOrcament(int orc_cod, string con)
        {
            return DB_Orcament.buscaOrcament(orc_cod, con);
        }

        /// <summary>
        /// liberaOrcamento takes only the integer code, with no object and no default-value pass.
        /// </summary>
        public static String liberaOrcamento(int orcamento, string con)
        {
            return DB_Orcament.liberaOrcamento(orcamento, con);
        }
    }

}
