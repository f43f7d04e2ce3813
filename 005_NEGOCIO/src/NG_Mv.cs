/*
 * Fronts DB_Mv for movement lookups by note number, series and client code, single-record writes,
 * and pre-note saves of a header plus item list. Before any database call, each write method
 * replaces its objects with the results of NG_Funcoes.AtribuirValorPadrao.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Mv
    {
        public List<CL_Mv> buscaMovimento(long nf_nota, String nf_serie, int nf_clicod, string con)
        {
            return DB_Mv.buscaMovimento(nf_nota, nf_serie, nf_clicod, con);
        }

        public static String gravaMv(CL_Mv objMv, int altera, string con)
        {
            objMv = NG_Funcoes.AtribuirValorPadrao(objMv);
            // Only altera 0 reaches DB_Mv. Any other value, for example 1, returns a fixed contact
            // message with no database call.
            if (altera == 0)
            {
                return DB_Mv.gravaMv(objMv, con);
            }
            else
            {
                return "ENTRE EM CONTATO COM A VALDORA";
            }
        }

        public static string gravaPreNota(CL_Movnf objMovnf, List<CL_Movest> objListMovest, string con)
        {
            objMovnf = NG_Funcoes.AtribuirValorPadrao(objMovnf);
            // A null list skips the loop and still goes to DB_Mv as null. Entries are replaced in
            // place, so the caller's list holds the returned objects afterward.
            if (objListMovest != null)
            {
                for (int q = 0; q < objListMovest.Count; q++)
                {
                    objListMovest[q] = NG_Funcoes.AtribuirValorPadrao(objListMovest[q]);
                }
            }
            return DB_Mv.gravaPreNota(objMovnf, objListMovest, con);
        }
    }
}
