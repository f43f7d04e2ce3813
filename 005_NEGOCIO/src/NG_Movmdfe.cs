/*
 * Business layer for CL_Movmdfe rows. It applies defaults before saving or deleting, and lists
 * notes by code and series through DB_Movmdfe.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Movmdfe
    {
        public static string gravaMovmdfe(CL_Movmdfe objMovmdfe, int altera, string con)
        {
            objMovmdfe = NG_Funcoes.AtribuirValorPadrao<CL_Movmdfe>(objMovmdfe);

            // Only 0 (save) and 2 (delete) are handled. 1 or any other value falls through to
            // "ERRO", so there is no update path here.
            if(altera == 0)
            {
                return DB_Movmdfe.gravaMovmdfe(objMovmdfe, con);
            }
            else if(altera == 2)
            {
                return DB_Movmdfe.excluiMovmdfe(objMovmdfe, con);
            }
            return "ERRO";
        }

        public List<CL_Movmdfe> buscaNotas(int m_codigo, string m_serie, string con)
        {
            return DB_Movmdfe.buscaNotas(m_codigo, m_serie, con);
        }
    }
}
