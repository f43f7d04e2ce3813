/*
 * Passes movement and receivable queries straight to DB_Movduprec. Every method forwards its
 * arguments unchanged, with the connection string last, and returns the data layer's result as is.
 * Only calculaSaldoInicial is static, so callers reach it without an instance; the other methods
 * need a new NG_Movduprec.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Movduprec
    {
        public List<CL_Movduprec> listar(long titulo, int parc, int banco, DateTime dataI, DateTime dataF, int clicodI, int clicodF, string tipo, int vend, int recibo, int crid, string con)
        {
            return DB_Movduprec.listar(titulo, parc, banco, dataI, dataF, clicodI, clicodF, tipo, vend, recibo, crid, con);
        }

        /// <summary>
        /// Customer balance before dataI; -1.001 when it cannot be calculated.
        /// </summary>
        public static double calculaSaldoInicial(int clicod, DateTime dataI, string con)
        {
            return DB_Movduprec.calculaSaldoInicial(clicod, dataI, con);
        }

        public List<CL_Movduprec> getComissao(DateTime dataI, DateTime dataF, int repI, int repF, string con)
        {
            return DB_Movduprec.getComissao(dataI, dataF, repI, repF, con);
        }

        public List<CL_Movduprec> balanceteAuxiliar(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            return DB_Movduprec.balanceteAuxiliar(dataI, dataF, clicodI, clicodF, zerada, con);
        }
    }
}
