/*
 * Forwards a date range and type to DB_Movdia.buscaMov and returns its daily movement list.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Movdia
    {
        public List<CL_Movdia> buscaMov(DateTime dataI, DateTime dataF ,string tipo, string con)
        {
           return DB_Movdia.buscaMov(dataI, dataF, tipo, con);
        }
    }
}
