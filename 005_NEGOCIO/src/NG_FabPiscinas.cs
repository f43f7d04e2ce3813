/*
 * Wraps DB_FabPiscinas. It finds a CL_FabPiscinas record by serial number, lists records by date
 * range and filters, and saves one with defaults applied.
 */
using CLASSE;
using System.Collections.Generic;
using BANCO;
using System;

namespace NEGOCIO
{
    public class NG_FabPiscinas
    {
        public CL_FabPiscinas buscaFab(string numserie, string con)
        {
            return DB_FabPiscinas.buscaFab(numserie, con);
        }

        public static string gravaFab(CL_FabPiscinas objFab, int altera, string con)
        {
            objFab = NG_Funcoes.AtribuirValorPadrao(objFab) as CL_FabPiscinas;
            // 0 inserts and 1 updates; every other altera value falls through to the delete call
            // at the end.
            if (altera == 0)
            {
                return DB_FabPiscinas.cadastraFab(objFab, con);
            }
            else if (altera == 1)
            {
                return DB_FabPiscinas.alteraFab(objFab, con);
            }
            return DB_FabPiscinas.excluiFab(objFab, con);
        }

        /// <summary>
        /// All filters, including the composition list, pass to DB_FabPiscinas.listar unchanged.
        /// </summary>
        public List<CL_FabPiscinas> listar(DateTime dataI, DateTime dataF, string tipo, string estcod, int op, List<CL_Composic> objListComposic, string con)
        {
            return DB_FabPiscinas.listar(dataI,dataF,tipo,estcod, op, objListComposic,con);
        }
    }
}
