/*
 * Reads tanks, and tank movements by tank number, estcod and date, from DB_Tanque. Saves are
 * routed by the altera flag after the tank passes through NG_Funcoes.AtribuirValorPadrao.
 */
using System;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Tanque
    {
        public CL_Tanque buscaTanque(int ntanque, string con) 
        {
            return DB_Tanque.buscaTanque(ntanque, con);
        }

        public CL_Tanque buscaMovTanque(int ntanque, string estcod, DateTime data, string con)
        {
            return DB_Tanque.buscaMovTanque(ntanque, estcod, data, con);
        }

        public static String gravaTanque(CL_Tanque objTanque, int altera, string con) 
        {

            objTanque = NG_Funcoes.AtribuirValorPadrao<CL_Tanque>(objTanque);

            if(altera == 0)
            {
                return DB_Tanque.gravaTanque(objTanque, con);
            }
            else if(altera == 1)
            {
                return DB_Tanque.alteraTanque(objTanque, con);
            }
            else 
            {
                return DB_Tanque.excluiTanque(objTanque, con);
            }
        }
    }
}
