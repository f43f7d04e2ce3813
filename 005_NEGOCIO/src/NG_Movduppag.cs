/*
 * Business layer over DB_Movduppag for supplier payment movements: estornoPagamento passes both
 * the movement and the payable through NG_Funcoes.AtribuirValorPadrao before the reversal, while
 * the listing, ledger and balance methods forward their filters unchanged.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Movduppag
    {
        /// <summary>
        /// Passes the payable object and all ten filters in the same order to DB_Movduppag.listar.
        /// </summary>
        public List<CL_Movduppag> listar(CL_Duppag objDuppag, int clicod, long titulo, int parc, DateTime data, DateTime dataF, string tipo, int banco, int ccusto, int recibo, string con)
        {
            return DB_Movduppag.listar(objDuppag, clicod, titulo, parc, data, dataF, tipo, banco, ccusto, recibo, con);
        }

        public static string estornoPagamento(CL_Movduppag objMovduppag, CL_Duppag objDuppag, string con)
        {
            objMovduppag = NG_Funcoes.AtribuirValorPadrao<CL_Movduppag>(objMovduppag);
            objDuppag = NG_Funcoes.AtribuirValorPadrao<CL_Duppag>(objDuppag);  
            return DB_Movduppag.estornoPagamento(objMovduppag, objDuppag, con); 
        }

        /// <summary>
        /// Supplier balance before dataI; -1.001 when it cannot be calculated.
        /// </summary>
        public static double calculaSaldoInicial(int clicod, DateTime dataI, string con)
        {
            // Callers need to test for that sentinel before using the value, since it is returned
            // as an ordinary double.
            return DB_Movduppag.calculaSaldoInicial(clicod, dataI, con);
        }

        public List<CL_Movduppag> balanceteAuxiliar(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            return DB_Movduppag.balanceteAuxiliar(dataI, dataF, clicodI, clicodF, zerada, con);
        }

        public List<CL_Movduppag> razaoAuxiliar(DateTime dataI, DateTime dataF, int p_clicodI, int p_clicodF, string con)
        {
            return DB_Movduppag.razaoAuxiliar(dataI, dataF, p_clicodI, p_clicodF, con);
        }

        /// <summary>
        /// The double for cost center d_ccusto over dataI to dataF comes straight from DB_Movduppag
        /// with no further processing here.
        /// </summary>
        public static double calculaPgtoCcusto(DateTime dataI, DateTime dataF, int d_ccusto, string con)
        {
            return DB_Movduppag.calculaPgtoCcusto(dataI, dataF, d_ccusto, con);
        }
    }
}
