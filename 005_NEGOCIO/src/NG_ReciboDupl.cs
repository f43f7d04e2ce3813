/*
 * Wrapper for CL_ReciboDupl over BANCO.DB_ReciboDupl, with one static write and one instance
 * lookup.
 */
namespace NEGOCIO
{
    public class NG_ReciboDupl
    {
        /// <summary>
        /// There are only two paths: altera 0 inserts and every other value updates. No delete is
        /// reachable from here.
        /// </summary>
        public static string gravaReciboDupl(CLASSE.CL_ReciboDupl objReciboDupl, int altera, string con)
        {
            objReciboDupl = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_ReciboDupl>(objReciboDupl);

            if (altera == 0)
            {
                return BANCO.DB_ReciboDupl.gravaReciboDupl(objReciboDupl, con);
            }
            else
            {
                return BANCO.DB_ReciboDupl.alteraReciboDupl(objReciboDupl, con);
            }
        }

        /// <summary>
        /// The data-layer method called here is named buscaRecibo.
        /// </summary>
        public CLASSE.CL_ReciboDupl buscaReciboDupl(int mr_recibo, string con)
        {
            return BANCO.DB_ReciboDupl.buscaRecibo(mr_recibo, con);
        }
    }
}
