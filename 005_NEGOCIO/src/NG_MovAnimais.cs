/*
 * Business layer over DB_MovAnimais that forwards queries and deletes, and passes each movement in
 * a list through NG_Funcoes.AtribuirValorPadrao before a save.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_MovAnimais
    {
        public static int buscaCodigo(string con)
        {
            return DB_MovAnimais.buscaCodigo(con);
        }

        public static string gravaMovimento(List<CL_MovAnimais> objListMovAnimais, int altera , string con )
        {
            if (objListMovAnimais != null)
            {
                for (int q = 0; q < objListMovAnimais.Count; q ++)
                { 
                    // Each slot is overwritten with the returned object, so the caller's list
                    // holds the processed items afterwards.
                    objListMovAnimais[q] = NG_Funcoes.AtribuirValorPadrao<CL_MovAnimais>(objListMovAnimais[q]);
                }
            }

            // Only altera 0 writes; any other code returns "OK" without touching the database.
            if (altera == 0)
            {
                return DB_MovAnimais.gravaMovimento(objListMovAnimais, con);
            }
                return "OK";
        }
       
        public List<CL_MovAnimais> listar(int a_codigo, string con)
        {
            return DB_MovAnimais.listar(a_codigo, con);
        }

        public static string excluiMovimento(CL_MovAnimais objMovAnimais, string con )
        {
            return DB_MovAnimais.excluiMovimento(objMovAnimais, con);
        }
    }
}
