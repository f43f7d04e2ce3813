/*
 * Lists service types filtered by nome and fetches one by its string codigo. Saves go through
 * gravaTipoServico, which passes the record through NG_Funcoes.AtribuirValorPadrao before calling
 * DB_Tpserv.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Tpserv
    {
        public List<CL_Tpserv> listar(string nome, string con)
        {
            return DB_Tpserv.listar(nome, con);
        }

        public CL_Tpserv buscaTpserv(string codigo, string con)
        {
            return DB_Tpserv.buscaTpserv(codigo, con);
        }

        public static String gravaTipoServico(CL_Tpserv objTpserv, int altera, string con)
        {
            objTpserv = NG_Funcoes.AtribuirValorPadrao<CL_Tpserv>(objTpserv);

            if (altera == 0)
            {
                return DB_Tpserv.gravaTipoServico(objTpserv, con);
            }
            else if (altera == 1)
            {
                return DB_Tpserv.alteraTipoServico(objTpserv, con);
            }
            else
            {
                return DB_Tpserv.excluiTipoServico(objTpserv, con);
            }
        }
    }
}
