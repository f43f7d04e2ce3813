/*
 * Records and lists card movements. Each movement is normalised before it is stored.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_CartaoMov 
    {
        public static string gravaCartaoMov(CL_CartaoMov objCartaoMov, string con)
        {
            objCartaoMov = NG_Funcoes.AtribuirValorPadrao(objCartaoMov);
            return DB_CartaoMov.gravaCartaoMov(objCartaoMov, con);
        }

        public List<CL_CartaoMov> listar(int cartao, DateTime dataI, DateTime dataF, string emitir, string con) { return DB_CartaoMov.listar(cartao, dataI, dataF, emitir, con); }
    }
}
