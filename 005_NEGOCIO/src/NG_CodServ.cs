/*
 * Manages service-code records, looked up by their string code cs_cod. Each write is normalised
 * before it is stored.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_CodServ
    {
        public List<CL_CodServ> listar(string con) { return DB_CodServ.listar(con); }

        public CL_CodServ buscaCodServ(string cs_cod, string con) { return DB_CodServ.buscaCodServ(cs_cod, con); }

        /// <summary>
        /// altera 0 inserts and 1 updates. Any other value deletes the record.
        /// </summary>
        public static string gravaCodServ(CL_CodServ objCodServ, int altera, string con)
        {
            objCodServ = NG_Funcoes.AtribuirValorPadrao(objCodServ);

            if (altera == 0) { return DB_CodServ.gravaCodServ(objCodServ, con); }
            if (altera == 1) { return DB_CodServ.alteraCodServ(objCodServ, con); }
            return DB_CodServ.excluiCodServ(objCodServ, con);
        }
    }
}
