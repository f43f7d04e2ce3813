/*
 * Forwards lot lookups, listings and saves to DB_Lote. gravaLote is the only method with its own
 * logic: it passes the lot through NG_Funcoes.AtribuirValorPadrao, then uses its altera flag to
 * choose insert, update or delete.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Lote
    {
        public static int buscaCodigo(string con)
        {
            return DB_Lote.buscaCodigo(con);
        }
        /// <summary>
        /// The returned string is the data layer's result for whichever of the three operations
        /// altera selected.
        /// </summary>
        public static string gravaLote(CL_Lote objLote, int altera, string con)
        {
            objLote = NG_Funcoes.AtribuirValorPadrao(objLote);

            // altera 0 inserts and 1 updates; every other value, such as 2 or -1, falls through to
            // excluiLote and deletes the lot.
            if (altera == 0)
            {
                return DB_Lote.gravaLote(objLote, con);
            }
            else
            {
                if (altera == 1)
                {
                    return DB_Lote.alteraLote(objLote, con);
                }
                else
                {
                    return DB_Lote.excluiLote(objLote, con);
                }
            }
        }
        public CL_Lote buscaUltimoLote(string est_cod, string con)
        {
            return DB_Lote.buscaUltimoLote(est_cod, con);
        }
        public List<CL_Lote> listar(string est_cod, string con)
        {
            return DB_Lote.listar(est_cod, con);
        }
        public CL_Lote buscaLote(int l_lcto, string lote, string est_cod, string con)
        {
            return DB_Lote.buscaLote(l_lcto, lote, est_cod, con);
        }
        public List<CL_Lote> PesquisaLote(string estcod, string datai, string dataf, int clicod, string lote, string con)
        {
            return DB_Lote.PesquisaLote(estcod, datai, dataf, clicod, lote, con);
        }
        public List<CL_Lote> buscaSaldoLote(string estcod, string con)
        {
            return DB_Lote.buscaSaldoLote(estcod, con);
        }
    }
}
