/*
 * Business layer over DB_MovDebitos mirroring the credit side: gravaMovDebito passes the header,
 * the history entry and each CL_Movim item through NG_Funcoes.AtribuirValorPadrao before the
 * write, and the other methods forward to the database class.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_MovDebitos

       
    {
        public static int buscaId(string con)
        {
            return DB_MovDebitos.buscaID(con);
        }
        
        public CL_MovDebitos buscaMovDebitos(int id, string con)
        {
            return DB_MovDebitos.buscaMovDebitos(id, con);
        }

         public static string gravaMovDebito(CL_MovDebitos objMovDeb, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario , int altera, string con)
        {
            objMovDeb = NG_Funcoes.AtribuirValorPadrao<CL_MovDebitos>(objMovDeb);
            objHistUsuario = NG_Funcoes.AtribuirValorPadrao<CL_HistUsuario>(objHistUsuario);

            if(objListMovim!= null)
            {
                for(int q = 0; q < objListMovim.Count; q ++ )
                {
                    objListMovim[q] = NG_Funcoes.AtribuirValorPadrao<CL_Movim>(objListMovim[q]);
                }
            }


            // altera 0 inserts with the history entry, 1 updates without it, and every other value
            // deletes with it, so an unexpected code ends in a delete.
            if (altera == 0)
            {
                return DB_MovDebitos.gravaMovDebito(objMovDeb,objListMovim,objHistUsuario, con);
            }
            else if (altera == 1)
            {
                return DB_MovDebitos.alteraMovDebito(objMovDeb,objListMovim, con);
            }
            else
            {
                return DB_MovDebitos.excluiMovDebito(objMovDeb,objListMovim,objHistUsuario, con);
            }
        }

         public List<CL_MovDebitos> listar(int p_clicod, int formaPgto, string tipo, string con)
         {
             return DB_MovDebitos.listar(p_clicod, formaPgto, tipo, con);
         }

         /// <summary>
         /// Returns the database result as object, unlike the credit side's double, so callers must
         /// convert it.
         /// </summary>
         public static object buscaSaldo(int p_clicod, DateTime dataF, string con)
         {
             return DB_MovDebitos.buscaSaldo(p_clicod, dataF, con);
         }
    }
}
