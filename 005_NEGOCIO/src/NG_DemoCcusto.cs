/*
 * Forwards DemoCcusto lists, the code lookup and single reads to the data layer. Saves fill
 * defaults and are routed by the altera flag.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_DemoCcusto
    {
        /// <summary>
        /// ignoraSinal is passed on unchanged; the data layer decides what it does.
        /// </summary>
        public List<CL_DemoCcusto> listar(string con, string ignoraSinal)
        {
            return BANCO.DB_DemoCcusto.listar(con, ignoraSinal);
        }

        public static int buscaCod(string con)
        {
            return BANCO.DB_DemoCcusto.buscaCod(con);
        }

        public CL_DemoCcusto buscaDemoCcusto(int codigo, string con)
        {
            return BANCO.DB_DemoCcusto.buscaDemoCcusto(codigo, con);
        }

        public static string gravaDemoCcusto(CL_DemoCcusto objDemoCcusto, int altera, string con)
        {
            objDemoCcusto = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_DemoCcusto>(objDemoCcusto);
            // 0 inserts, 1 updates and 2 deletes; other values return an error text and write
            // nothing.
            switch (altera)
            {
                case 0:
                    return BANCO.DB_DemoCcusto.cadastraDemoCcusto(objDemoCcusto, con);

                case 1:
                    return BANCO.DB_DemoCcusto.alteraDemoCcusto(objDemoCcusto, con);

                case 2:
                    return BANCO.DB_DemoCcusto.excluiDemoCcusto(objDemoCcusto, con);

                default:
                    return "Erro ao gravar. Entre em contato com a SOFTEXEMPLO";
            }
        }

        /// <summary>
        /// Separate list for the DRE view; it takes no filter arguments.
        /// </summary>
        public List<CL_DemoCcusto> listarDRE(string con)
        {
            return BANCO.DB_DemoCcusto.listarDRE(con);
        }
    }
}
