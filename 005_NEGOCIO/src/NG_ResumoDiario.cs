/*
 * Read-only instance wrapper over BANCO.DB_ResumoDiario. It returns a CL_ResumoDiario list for a
 * date range and filial, a single totals object for a range, and a list for one year.
 */
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ResumoDiario
    {
        /// <summary>
        /// con is the first parameter here and in the data-layer call, while the other two methods
        /// take it last.
        /// </summary>
        public List<CLASSE.CL_ResumoDiario> listarResumo(string con, DateTime dataI, DateTime dataF, int filial)
        {
            return BANCO.DB_ResumoDiario.listarResumo(con,dataI,dataF,filial);
        }

        public CLASSE.CL_ResumoDiario SomaValoresResumo(DateTime datai, DateTime dataf, string con)
        {
            return BANCO.DB_ResumoDiario.SomaValoresResumo(datai, dataf, con);
        }

        public List<CLASSE.CL_ResumoDiario> listarResumoAnual(int ano, string con)
        {
            return BANCO.DB_ResumoDiario.listarResumoAnual(ano, con);
        }
    }
}
