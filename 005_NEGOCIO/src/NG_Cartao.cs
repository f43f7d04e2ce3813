/*
 * Passes card records between the callers and DB_Cartao. Before each write, every record goes
 * through NG_Funcoes.AtribuirValorPadrao, and the returned object replaces the original. The read
 * methods forward their filters to the data layer unchanged.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Cartao
    {
        /// <summary>
        /// altera 0 inserts and 1 updates. Every other value deletes, not just 2.
        /// </summary>
        public static string gravaCartao(CL_Cartao objCartao, int altera, string con) 
        {
            objCartao = NG_Funcoes.AtribuirValorPadrao(objCartao);

            if (altera == 0) { return DB_Cartao.gravaCartao(objCartao, con); }
            if (altera == 1) { return DB_Cartao.alteraCartao(objCartao, con); }
            return DB_Cartao.excluiCartao(objCartao, con);
        }

        /// <summary>
        /// Returns whatever code the data layer produces. The logic for the next code is not in
        /// this class.
        /// </summary>
        public static int buscaCod(string con) { return DB_Cartao.buscaCod(con); }

        public static int buscaId(string con) { return DB_Cartao.buscaId(con); }

        public CL_Cartao buscaCartao(int codigo, string filtro, string con) { return DB_Cartao.buscaCartao(codigo, filtro, con); }

        public List<CL_Cartao> listar(DateTime vctoI, DateTime vctoF, string modelo, int filtro, string pesquisa, string con) { return DB_Cartao.listar(vctoI, vctoF, modelo, filtro, pesquisa, con); }

        /// <summary>
        /// Normalises each card in place before the single data-layer call. A null list skips the
        /// loop but is still passed on to DB_Cartao.baixaCartao.
        /// </summary>
        public static string baixaCartao(List<CL_Cartao> objListCartao, string con)
        {
            if (objListCartao != null)
            {
                for (int i = 0; i < objListCartao.Count; i++)
                {
                    objListCartao[i] = NG_Funcoes.AtribuirValorPadrao(objListCartao[i]);
                }
            }
            return DB_Cartao.baixaCartao(objListCartao, con);
        }

        public List<CL_Cartao> pesquisar(int filtro, string pesquisa, string con) { return DB_Cartao.pesquisar(filtro, pesquisa, con); }
    }
}
