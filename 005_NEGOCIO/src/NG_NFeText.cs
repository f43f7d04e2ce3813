/*
 * Wraps DB_NFeText to save a batch of NFeText rows, count items, and run lookups driven by
 * condition strings. Only gravaNFe alters its input. The query methods pass their condition text
 * and connection through untouched.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_NFeText
    {
        public static String gravaNFe(List<CL_NFeText> objListNFe, int usuario, string con)
        {
            // If the list is null, the loop is skipped and DB_NFeText.gravaNFe still receives
            // null. Each non-null entry is overwritten in place, so after the call the caller's
            // list holds the objects returned by AtribuirValorPadrao.
            if (objListNFe != null)
            {
                for (int q = 0; q < objListNFe.Count; q++)
                {
                    objListNFe[q] = NG_Funcoes.AtribuirValorPadrao(objListNFe[q]);
                }
            }
            return DB_NFeText.gravaNFe(objListNFe, usuario, con);
        }

        public static int buscaQtdItens(string con)
        {
            return DB_NFeText.buscaQtdItens(con);
        }

        /// <summary>
        /// condicao, chave and dalbetor go to the database layer exactly as given.
        /// </summary>
        public CL_NFeText buscaNfeText(string condicao, string chave, int dalbetor, string con)
        {
            return DB_NFeText.buscaNfeText(condicao, chave, dalbetor, con);
        }

        public List<CL_NFeText> buscaDupl(string condicao, string con)
        {
            return DB_NFeText.buscaDupl(condicao, con);
        }

        public List<CL_NFeText> listar(string condicao, string con)
        {
            return DB_NFeText.listar(condicao, con);
        }
    }
}
