/*
 * Lists CL_Teccultura records filtered by est_cod, ngrupo and nsgrupo. It also fetches one record
 * by cl_codigo or the value from DB_Teccultura.buscaCodigo, and saves through gravaTeccultura.
 * Lookups are instance methods, while buscaCodigo and the save are static.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Teccultura
    {
        public List<CL_Teccultura> listar(string est_cod, int ngrupo, int nsgrupo, string con)
        {
            return DB_Teccultura.listar(est_cod, ngrupo, nsgrupo, con);
        }

        public static int buscaCodigo(string con)
        {
            return DB_Teccultura.buscaCodigo(con);
        }


        public static String gravaTeccultura(CL_Teccultura objTeccultura, int altera, string con)
        {
            objTeccultura = NG_Funcoes.AtribuirValorPadrao<CL_Teccultura>(objTeccultura);

            if (altera == 0)
            {
                return DB_Teccultura.gravaTeccultura(objTeccultura, con);
            }
            else if (altera == 1)
            {
                return DB_Teccultura.alteraTeccultura(objTeccultura, con);
            }
            else
            {
                return DB_Teccultura.excluiTeccultura(objTeccultura, con);
            }
        }


        public CL_Teccultura buscaTeccultura(int cl_codigo, string con)
        {
            return DB_Teccultura.buscaTeccultura(cl_codigo, con);
        }
    }
}
