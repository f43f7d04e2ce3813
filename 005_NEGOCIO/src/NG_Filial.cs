/*
 * Forwards branch listing, lookup, next-code and save requests to BANCO.DB_Filial, passing the
 * connection string through unchanged.
 */
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Filial
    {
        public List<CL_Filial> listar(string con)
        {
            return BANCO.DB_Filial.listar(con);
        }

        public static Int32 buscaCod(string con)
        {
            return BANCO.DB_Filial.buscaCod(con);
        }

        public CL_Filial buscaFilial(int f_codigo, string con)
        {
            return BANCO.DB_Filial.buscaFilial(f_codigo, con);
        }

        public static string cadastraFilial(CL_Filial objFilial, int altera, string con)
        {
            objFilial = NG_Funcoes.AtribuirValorPadrao(objFilial);
            // altera selects the operation: 0 inserts, 1 updates, and every other value, such as 2
            // or 5, deletes. By this point the object has already been replaced by the result of
            // AtribuirValorPadrao.
            if (altera == 0)
            {
                return BANCO.DB_Filial.cadastraFilial(objFilial, con);
            }

            else if (altera == 1)
            {
                return BANCO.DB_Filial.alteraFilial(objFilial, con);
            }

            else
            {
                return BANCO.DB_Filial.excluiFilial(objFilial, con);
            }
        }
    }
}
