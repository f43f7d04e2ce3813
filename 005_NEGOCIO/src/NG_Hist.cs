/*
 * Passes CL_Hist lookups and listing straight to DB_Hist; gravaHist fills null strings, requires
 * his_cod above zero and dispatches on altera 0, 1 or 2.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace NEGOCIO
{
    public class NG_Hist
    {
        public CL_Hist buscaHist(int his_cod, String con)
        {
            return DB_Hist.buscaHist(his_cod, con);
        }
        public static int buscaCod(String con)
        {
            return DB_Hist.buscaCod(con);
        }
        public List<CL_Hist> listar(String con)
        {
            return DB_Hist.listar(con);
        }
        public static string gravaHist(CL_Hist objHist, int altera, String con)
        {
            objHist = NG_Funcoes.AtribuirValorPadrao(objHist);
            // A zero or negative his_cod returns "PREENCHER CÓDIGO" before altera is read; an
            // altera outside 0 to 2 returns the contact message.
            if (objHist.his_cod > 0)
            {
                if (altera == 0) { return DB_Hist.cadastraHist(objHist, con); }
                if (altera == 1) { return DB_Hist.alteraHist(objHist, con); }
                if (altera == 2) { return DB_Hist.excluiHist(objHist, con); }
                return "ENTRAR EM CONTATO COM A VERTANA";
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }
    }
}
