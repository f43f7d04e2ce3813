/*
 * Business layer for the company record: update fills default values before calling DB_Empresa,
 * and the other calls pass straight through.
 */
using BANCO;
using CLASSE;
using System;

namespace NEGOCIO
{
    public class NG_Empresa
    {
        public static string alteraEmpresa(CL_Empresa objEmpresa, string con)
        {
            // The object returned with defaults filled replaces the argument before the update.
            objEmpresa = NG_Funcoes.AtribuirValorPadrao(objEmpresa);
            return DB_Empresa.alteraEmpresa(objEmpresa, con);
        }

        public CL_Empresa buscaEmpresa(string con)
        {
            return DB_Empresa.buscaEmpresa(con);
        }

        public static String buscaVersao(string con)
        {
            return DB_Empresa.buscaVersao(con);
        }
    }
}
