/*
 * Forwards payment-method requests to BANCO.DB_FormaPgto along with the connection string. The two
 * write methods first run each record through NG_Funcoes.AtribuirValorPadrao. buscaFormaPgto is
 * overloaded: one version looks up by code, the other by codigoSefaz plus tef.
 */
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_FormaPgto
    {
        public CL_FormaPgto buscaFormaPgto(int codigo, string con)
        {
            return BANCO.DB_FormaPgto.buscaFormaPgto(codigo, con);
        }

        public static Int32 buscaCod(string con)
        {
            return BANCO.DB_FormaPgto.buscaCod(con);
        }

        public List<CL_FormaPgto> listar(String tipo, string con)
        {
            return BANCO.DB_FormaPgto.listar(tipo, con);
        }

        public static String gravaFormaPgto(CL_FormaPgto objFormaPgto, int altera, string con)
        {
            objFormaPgto = NG_Funcoes.AtribuirValorPadrao(objFormaPgto);
            // Unlike the other save methods, only altera values 0, 1 and 2 reach the database. Any
            // other value returns a fixed error string and makes no call.
            if (altera == 0)
            {
                return BANCO.DB_FormaPgto.cadastraFormaPgto(objFormaPgto, con);
            }

            else if (altera == 1)
            {
                return BANCO.DB_FormaPgto.alteraFormaPgto(objFormaPgto, con);
            }

            else if (altera == 2)
            {
                return BANCO.DB_FormaPgto.excluiFormaPgto(objFormaPgto, con);
            }

            else
            {
                return "Erro ao gravar. Entre em contato com a NOVALINK";
            }
        }

        public static String gravaFormasPgto(List<CL_FormaPgto> objListPgto, int nota, string serie, string data, string moddoc, int tipo, int cliente, int codend, int dupl, string con)
        {
            // A null list skips the loop and is still passed on to the database layer as null.
            if (objListPgto != null)
            {
                for (int q = 0; q < objListPgto.Count; q++)
                {
                    // Each element is replaced in place by index, so the caller's own list holds
                    // the returned objects afterward.
                    objListPgto[q] = NG_Funcoes.AtribuirValorPadrao(objListPgto[q]);
                }
            }
            // Everything except the list is forwarded untouched, so nota, serie, data and the
            // other values are checked only by the database layer, if at all.
            return BANCO.DB_FormaPgto.gravaFormasPgto(objListPgto, nota, serie, data, moddoc, tipo, cliente, codend, dupl, con);
        }

        public CL_FormaPgto buscaFormaPgto(int codigoSefaz, string tef, string con)
        {
            return BANCO.DB_FormaPgto.buscaFormaPgto(codigoSefaz, tef, con);
        }
    }
}
