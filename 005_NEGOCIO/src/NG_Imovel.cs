/*
 * Business layer for property records over DB_Imovel. Lookups and lists pass straight through,
 * gravaImovel picks insert, update or delete from a mode flag, and pesquisaImovel widens unset
 * upper bounds before the range search. Saved objects first go through
 * NG_Funcoes.AtribuirValorPadrao.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Imovel
    {
        public static int buscaCod(string con)
        {
            return DB_Imovel.buscaCod(con);
        }

        public CL_Imovel buscaImovel(int id, string tipo, string con)
        {
            return DB_Imovel.buscaImovel(id, tipo, con);
        }

        public static string gravaImovel(CL_Imovel objImovel, int altera, string con)
        {
            objImovel = NG_Funcoes.AtribuirValorPadrao(objImovel);
            // Only 0 and 1 are checked, so any other mode value, negatives included, deletes the
            // record.
            if (altera == 0)
            {
                return DB_Imovel.gravaImovel(objImovel, con);
            }
            else if (altera == 1)
            {
                return DB_Imovel.alteraImovel(objImovel, con);
            }
            else
            {
                return DB_Imovel.excluiImovel(objImovel, con);
            }
        }

        public List<string> listaEndereco(string con, string cidade, int tipo)
        {
            return DB_Imovel.listaEndereco(con, cidade, tipo);
        }

        public List<CL_Imovel> listar(string tipo, string pesquisa, string con)
        {
            return DB_Imovel.listar(tipo, pesquisa, con);
        }

        public List<CL_Imovel> pesquisaImovel(Int32 dormMin, Int32 dormMax, Int32 suiteMin, Int32 suiteMax,
                Int32 garagemMin, Int32 garagemMax, Int32 garcobMin, Int32 garcobMax, Int32 wcMin, Int32 wcMax,
                double aluguelMin, double aluguelMax, double vendaMin, double vendaMax,
                string bairro, string endereco, string cliente, string situacao, string pavimentacao, string modalidade, string con)
        {
            // A maximum of 0 means no upper limit and is replaced by a ceiling, while minimums
            // pass through as given. For example, dormMin 2 with dormMax 0 searches 2 to 999,
            // while a dormMax of 3 stays 3.
            dormMax = (dormMax == 0) ? 999 : dormMax;
            suiteMax = (suiteMax == 0) ? 999 : suiteMax;
            garagemMax = (garagemMax == 0) ? 999 : garagemMax;
            garcobMax = (garcobMax == 0) ? 999 : garcobMax;
            wcMax = (wcMax == 0) ? 999 : wcMax;
            // The two value ranges get the ceiling 99999999999 instead of 999 when their maximum
            // is 0; any maximum that is set, however small, is kept.
            aluguelMax = (aluguelMax == 0) ? 99999999999 : aluguelMax;
            vendaMax = (vendaMax == 0) ? 99999999999 : vendaMax;
            return DB_Imovel.pesquisaImovel(dormMin, dormMax, suiteMin, suiteMax, garagemMin, garagemMax, garcobMin, garcobMax,
                wcMin, wcMax, aluguelMin, aluguelMax, vendaMin, vendaMax, bairro, endereco, cliente, situacao, pavimentacao, modalidade, con);
        }
    }
}
