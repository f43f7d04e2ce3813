/*
 * Forwards account-detail lists and lookups by code to the data layer. gravaDctaext fills defaults
 * and requires a non-empty dc_conta, then either inserts or deletes.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Dctaext
    {
        public List<CL_Dctaext> listar(string codigo, string con)
        {
            return BANCO.DB_Dctaext.listar(codigo, con);
        }

        public CL_Dctaext buscaDctaext(string codigo, string con)
        {
            return BANCO.DB_Dctaext.buscaDctaext(codigo, con);
        }

        public static string gravaDctaext(CL_Dctaext objDctaext, int alteracta, string con)
        {
            objDctaext = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Dctaext>(objDctaext);
            if (objDctaext.dc_conta != "")
            {
                // Here 1 inserts and 3 deletes. Values 0 and 2, like any other, return a fixed
                // contact message without writing.
                switch (alteracta)
                {
                    case 1:
                        return BANCO.DB_Dctaext.cadastraDctaext(objDctaext, con);

                    case 3:
                        return BANCO.DB_Dctaext.excluiDctaext(objDctaext, con);

                    default:
                        return "ENTRAR EM CONTATO COM A SOFTEXEMPLO";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }
    }
}
