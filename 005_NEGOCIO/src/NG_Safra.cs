/*
 * Wrapper for CL_Safra over BANCO.DB_Safra. listar and buscaSafra are instance reads, and
 * buscaCodigo and gravaSafra are static. gravaSafra validates the object before any write and
 * returns a fixed message for the first check that fails.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Safra
    {
        public List<CLASSE.CL_Safra> listar(string con)
        {
            return BANCO.DB_Safra.listar(con);
        }

        public static int buscaCodigo(string con)
        {
            return BANCO.DB_Safra.buscaCodigo(con);
        }

        public CLASSE.CL_Safra buscaSafra(int s_id, string con)
        {
            return BANCO.DB_Safra.buscaSafra(s_id ,con);
        }

        public static string gravaSafra(CLASSE.CL_Safra objSafra, int altera, string con)
        {
            objSafra = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Safra>(objSafra);

            // Checks run in order. s_id must be above 0, then s_descricao must not be the empty
            // string, then altera picks the write. For example, s_id 0 with an empty description
            // reports only the id problem.
            if (objSafra.s_id > 0)
            {
                // Only an exactly empty string is rejected here, so a description made of spaces
                // passes.
                if (objSafra.s_descricao != "")
                {
                    // altera 0 inserts, 1 updates and 2 deletes. Values such as 3 or -1 return a
                    // fixed message and write nothing.
                    if (altera == 0)
                    {
                        return BANCO.DB_Safra.cadastraSafra(objSafra, con);
                    }
                    else if (altera == 1)
                    {
                        return BANCO.DB_Safra.alteraSafra(objSafra, con);
                    }
                    else if (altera == 2)
                    {
                        return BANCO.DB_Safra.excluiSafra(objSafra, con);
                    }
                    else
                    {
                        return "ENTRE EM CONTATO COM A DORLANEX";
                    }
                }
                else
                {
                    return "DESCRIÇÃO DEVE SER PREENCHIDO";
                }
            }
            else
            {
                return "ID DEVE SER MAIOR QUE 0";
            }
              
        }
    }
}
