/*
 * Reads and writes tab cards (comandas) through DB_CartaoComanda. Writes are normalised first with
 * NG_Funcoes.AtribuirValorPadrao.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_CartaoComanda
    {
        public CL_CartaoComanda buscaCartao(int cartao, int particip, string ativo, string con) { return DB_CartaoComanda.buscaCartao(cartao, particip, ativo, con); }

        /// <summary>
        /// altera 0 inserts, 1 updates and 2 deletes. Any other value returns "ERRO" without
        /// calling the data layer.
        /// </summary>
        public static string gravaCartaoComanda(CL_CartaoComanda objCartaoComanda, int altera, string con)
        {
            objCartaoComanda = NG_Funcoes.AtribuirValorPadrao(objCartaoComanda);

            if (altera == 0) { return DB_CartaoComanda.gravaCartao(objCartaoComanda, con); }
            if (altera == 1) { return DB_CartaoComanda.alteraCartao(objCartaoComanda, con); }
            if (altera == 2) { return DB_CartaoComanda.excluiCartao(objCartaoComanda, con); }
            return "ERRO";
        }

        public List<CL_CartaoComanda> listar(string pesquisa, string con) { return DB_CartaoComanda.listar(pesquisa, con); }

        /// <summary>
        /// Returns the balance for one card number exactly as the data layer computes it.
        /// </summary>
        public static double buscaSaldo(int cartao, string con) { return DB_CartaoComanda.buscaSaldo(cartao, con); }

        public List<CL_CartaoComanda> buscaSaldoCartao(string zerado, string con) { return DB_CartaoComanda.buscaSaldoCartao(zerado, con); }
    }
}
