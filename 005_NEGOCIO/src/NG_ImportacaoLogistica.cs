/*
 * Prepares logistics import records with NG_Funcoes.AtribuirValorPadrao and hands them to
 * DB_ImportacaoLogistica, returning its result string.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ImportacaoLogistica
    {
        public static string gravaImportacao(CL_Particip objParticip, CL_Entrega objEntrega, string con)
        {
            // Only the participant goes through AtribuirValorPadrao here; objEntrega is passed on
            // as received.
            objParticip = NG_Funcoes.AtribuirValorPadrao(objParticip);
            return DB_ImportacaoLogistica.gravaImportacao(objParticip, objEntrega, con);
        }

        public static string gravaImportacaoEntregues(List<CL_Entrega> objList, string con)
        {
            if (objList != null)
            {
                // Each element is replaced in place in the caller's list, so the caller sees the
                // processed objects afterwards; a null list skips this loop and is still passed to
                // the database layer.
                for (int i = 0; i < objList.Count; i++)
                {
                    objList[i] = NG_Funcoes.AtribuirValorPadrao(objList[i]);
                }
            }
            return DB_ImportacaoLogistica.gravaImportacaoEntregues(objList, con);
        }

        public static string gravaPgtoExtra(CL_Entrega objEntrega, string con)
        {
            objEntrega = NG_Funcoes.AtribuirValorPadrao(objEntrega);
            return DB_ImportacaoLogistica.gravaPgtoExtra(objEntrega, con);
        }
    }
}
