/*
 * Wrapper for CL_Receituario records over BANCO.DB_Receituario. Lookups and lists take the record
 * number. gravaReceituario forwards an extra sql string to whichever write it chooses.
 */
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Receituario
    {
        public CLASSE.CL_Receituario buscaReceituario(int numero, string con)
        {
            return BANCO.DB_Receituario.buscaReceituario(numero, con);
        }
        /// <summary>
        /// The sql text is passed unchanged on all three paths. altera 0 inserts, 1 updates, and
        /// any other value reaches excluiReceituario.
        /// </summary>
        public static string gravaReceituario(CLASSE.CL_Receituario objReceituario, int altera, string sql, string con) 
        {
            objReceituario = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Receituario>(objReceituario);

            if(altera == 0)
            {
                return BANCO.DB_Receituario.gravaReceituario(objReceituario,sql,con);
            }
            else if(altera == 1)
            {
                return BANCO.DB_Receituario.alteraReceituario(objReceituario,sql,con);
            }
            else
            {
                return BANCO.DB_Receituario.excluiReceituario(objReceituario,sql,con);
            }
        }

        public List<CLASSE.CL_Receituario> listar(int r_numero, string con)
        {
            return BANCO.DB_Receituario.listar(r_numero, con);
        }
    }
}
