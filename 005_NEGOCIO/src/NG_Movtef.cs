/*
 * Sits between callers and DB_Movtef for Movtef records. The two write methods, gravaTef and
 * alteraTef, first replace the object with whatever NG_Funcoes.AtribuirValorPadrao returns. The
 * receipt lookup by CL_Movnf and the date-range listing filtered by tipo pass their arguments
 * straight through.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Movtef
    {
        public static string gravaTef(CL_Movtef objMovtef, string con)
        {
            // DB_Movtef receives the reassigned object, which may not be the caller's original
            // reference.
            objMovtef = NG_Funcoes.AtribuirValorPadrao(objMovtef);
            return DB_Movtef.gravaTef(objMovtef, con);
        }

        public CL_Movtef buscaReciboTef(CL_Movnf objMovnf, string con)
        {
            return DB_Movtef.buscaReciboTef(objMovnf, con);
        }

        public static string alteraTef(CL_Movtef objMovtef, string con)
        {
            objMovtef = NG_Funcoes.AtribuirValorPadrao(objMovtef);
            return DB_Movtef.alteraTef(objMovtef, con);
        }

        public List<CL_Movtef> listar(DateTime dataI, DateTime dataF, string tipo, string con)
        {
            return DB_Movtef.listar(dataI, dataF, tipo, con);
        }
    }
}
