/*
 * Business rules for production orders: the next order code, saves through one entry point keyed
 * by an operation code, JSON storage, and lookups by id or by dates and filters.
 * gravaOrdemProducao applies defaults to the order and to each non-null optional argument, then
 * requires a nonzero fb_cod before dispatching to DB_Fabric.
 */
using System.Collections.Generic;
using System;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Fabric
    {
        public static int buscacod(string con)
        {
            return DB_Fabric.buscacod(con);
        }

        public static string gravaOrdemProducao(CL_Fabric objFabric, int altera, string sql,  List<CL_Movest> objListMovest, CL_Lote objLote, List<CL_Naovenda> objListNaoVenda, CL_FabPiscinas objFabPiscina, string jsonString, string con)
        {
            objFabric = NG_Funcoes.AtribuirValorPadrao(objFabric) as CL_Fabric;
            // The lot and pool record are optional; defaults are applied only when they are
            // present, and null is passed on as null.
            if(objLote != null)
                objLote = NG_Funcoes.AtribuirValorPadrao(objLote) as CL_Lote;

            if (objFabPiscina != null)
                objFabPiscina = NG_Funcoes.AtribuirValorPadrao(objFabPiscina) as CL_FabPiscinas;
            
            if(objListMovest != null)
            {
                if(objListMovest != null)
                {
                    for (int q = 0; q < objListMovest.Count; q++)
                    {
                        // Each item is replaced in place with what AtribuirValorPadrao returns, so
                        // the caller's list holds the result.
                        objListMovest[q] = NG_Funcoes.AtribuirValorPadrao(objListMovest[q]) as CL_Movest;
                    }
                }
                
            }
            if (objListNaoVenda != null)
            {
                if (objListNaoVenda != null)
                {
                    for (int r = 0; r < objListNaoVenda.Count; r++)
                    {
                        objListNaoVenda[r] = NG_Funcoes.AtribuirValorPadrao(objListNaoVenda[r]) as CL_Naovenda;
                    }
                }

            }
            // An order number of 0 skips every action and returns a prompt to fill it in.
            if (objFabric.fb_cod != 0)
            {
                // Insert passes the not-for-sale list but no stock movements. Code 1 returns OK
                // without any database call, 2 deletes, and 4 goes to liberaOrdem.
                if (altera == 0)
                {
                    return DB_Fabric.cadastraOrdemProducao(objFabric,sql, objListNaoVenda, con);
                }
                else if (altera == 1)
                {
                    return "OK";
                }
                else if(altera == 2)
                {
                    return DB_Fabric.excluiOrdemProducao(objFabric, sql, con);
                }
                else if (altera == 3) //Finalizar OP
                {
                    // A completion date whose short text reads 01/01/0001 counts as unfilled and
                    // stops finalization before any database call. DateTime's default value has
                    // that form under a day/month or month/day format. Finalization is the only
                    // path that passes the movements, lot, pool record and JSON.
                    if (objFabric.fb_datater.ToShortDateString() == "01/01/0001")
                        return "Preencher data de conclusão";
                    else
                        return DB_Fabric.finalizaOrdemProducao(objFabric, sql,  objListMovest, objLote, objFabPiscina, jsonString, con);
                }else if (altera == 4)
                {
                    return DB_Fabric.liberaOrdem(objFabric, con);
                }
                else
                {
                    // Codes outside 0 to 4 get a fixed message telling the user to seek support.
                    return "ENTRAR EM CONTATO COM A NORTEVIA";
                }


            }
            return "PREENCHER NUMERO ORDEM PRODUÇÃO";
        }
        public static string gravaJsonFabric(string json, string con)
        {
            return DB_Fabric.gravaJsonFabric(json, con);
        }
        public CL_Fabric buscaIdOrdemProducao(int id, string con)
        {
            return DB_Fabric.buscaIdOrdemProducao(id, con);
        }

        public List<CL_Fabric> buscarListaOP(DateTime dataI, DateTime dataF, string est_cod, string tprelat,string tpdata, string obs, string con)
        {
            return DB_Fabric.buscarListaOP(dataI,dataF,est_cod,tprelat,tpdata, obs, con);
        }

    }
}
