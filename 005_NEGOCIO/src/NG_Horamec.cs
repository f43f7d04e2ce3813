/*
 * Passes marking records between callers and DB_Horamec without changing them, except that every
 * save method (start, final, later, and final after change) first runs the record through
 * NG_Funcoes.AtribuirValorPadrao. Lookup, listing and the two date-range searches are instance
 * methods, while buscaCod and the save methods are static, so callers use the class both ways.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Horamec
    {
        public CL_Horamec buscaMarcacao(int nrmarc, string con)
        {
            return DB_Horamec.buscaMarcacao(nrmarc, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Horamec.buscaCod(con);
        }
        public static string gravaMarcacao(CL_Horamec objHoramec, string con)
        {
            objHoramec = NG_Funcoes.AtribuirValorPadrao(objHoramec);
            return DB_Horamec.gravaMarcacao(objHoramec, con);
        }

        public static string gravaFinalMarcacao(CL_Horamec objHoramec, string con)
        {
            objHoramec = NG_Funcoes.AtribuirValorPadrao(objHoramec);
            return DB_Horamec.gravaFinalMarcacao(objHoramec, con);
        }

        /// <summary>
        /// The mechanic, service order and date filters go to DB_Horamec exactly as given; zero or
        /// empty values are not replaced here.
        /// </summary>
        public List<CL_Horamec> listar(int meccod, int oscod, string data, string con)
        {
            return DB_Horamec.listar(meccod, oscod, data, con);
        }
        public static string gravaMarcacaoPosterior(CL_Horamec objHoramec, string con)
        {
            objHoramec = NG_Funcoes.AtribuirValorPadrao(objHoramec);
            return DB_Horamec.gravaMarcacaoPosterior(objHoramec, con);
        }
        public static string gravaFinalMarcacaoAlteracao(CL_Horamec objHoramec, string con)
        {
            objHoramec = NG_Funcoes.AtribuirValorPadrao(objHoramec);
            return DB_Horamec.gravaFinalMarcacaoAlteracao(objHoramec, con);
        }

        /// <summary>
        /// The dates and filters reach DB_Horamec unchanged, so how a reversed dataI and dataF pair
        /// is treated is left to that layer.
        /// </summary>
        public List<CL_Horamec> PesquisaMarcacoes(DateTime dataI, DateTime dataF, int meccod, int oscod, string tpserv, string con)
        {
            return DB_Horamec.PesquisaMarcacoes(dataI, dataF, meccod, oscod, tpserv, con);
        }

        public List<CL_Horamec> PesquisaProdutividade(DateTime dataI, DateTime dataF, int meccod, string con)
        {
            return DB_Horamec.PesquisaProdutividade(dataI, dataF, meccod, con);
        }
    }
}
