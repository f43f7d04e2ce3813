/*
 * Handles cost-centre records. A write is allowed only when c_id is positive, and write errors
 * come back as text rather than as exceptions.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Ccusto
    {
        public List<CL_Ccusto> listar(string con) { return DB_Ccusto.listar(con); }

        public CL_Ccusto buscaCcusto(int c_id, string con) { return DB_Ccusto.buscaCcusto(c_id, con); }

        /// <summary>
        /// The id check comes first and applies to deletes as well, so an id of 0 or less is
        /// rejected before normalisation or any database call.
        /// </summary>
        public static string gravaCcusto(CL_Ccusto objCcusto, int altera, string con)
        {
            try
            {
                if (objCcusto.c_id > 0)
                {
                    objCcusto = NG_Funcoes.AtribuirValorPadrao(objCcusto);

                    // altera 0 inserts, 1 updates and 2 deletes. Other values return a fixed error
                    // message.
                    if (altera == 0) { return DB_Ccusto.cadCcusto(objCcusto, con); }
                    if (altera == 1) { return DB_Ccusto.alteraCcusto(objCcusto, con); }
                    if (altera == 2) { return DB_Ccusto.excluiCcusto(objCcusto, con); }
                    return "ERRO! ENTRAR EM CONTATO COM A DORLANEX";
                }
                else { return "ID DEVE SER MAIOR QUE 0"; }
            }
            catch (Exception e)
            {
                // This logs through DB_Funcoes.gravaErro without the connection string. The full
                // exception text is returned to the caller.
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
        }

        public static int buscaCod(string con) { return DB_Ccusto.buscaCod(con); }
    }
}
