/*
 * Forwards reads and lists to the data layer. gravaDRE fills defaults, requires a non-empty d_cod,
 * then inserts, updates or deletes.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Demoext
    {
        public CL_Demoext buscaDemoext(string codigo, string con)
        {
            return BANCO.DB_Demoext.buscaDemoext(codigo, con);
        }

        public List<CL_Demoext> listar(string con)
        {
            return BANCO.DB_Demoext.listar(con);
        }

        public static string gravaDRE(CL_Demoext objDemoext, int altera, string con)
        {
            objDemoext = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Demoext>(objDemoext);
            if (objDemoext.d_cod != "")
            {
                // These codes start at 1: 1 inserts, 2 updates and 3 deletes. Any other value,
                // including 0, returns a fixed contact message.
                switch (altera)
                {
                    case 1:
                        return BANCO.DB_Demoext.cadastraDemoext(objDemoext, con);

                    case 2:
                        return BANCO.DB_Demoext.alteraDemoext(objDemoext, con);

                    case 3:
                        return BANCO.DB_Demoext.excluiDemoext(objDemoext, con);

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
