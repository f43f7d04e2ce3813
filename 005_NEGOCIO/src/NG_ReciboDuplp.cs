/*
 * Instance lookup of one CL_ReciboDuplp by mr_recibo, returned as BANCO.DB_ReciboDuplp gives it.
 */
namespace NEGOCIO
{
    public class NG_ReciboDuplp
    {
        public CLASSE.CL_ReciboDuplp buscaRecibo(int mr_recibo, string con)
        {
            return BANCO.DB_ReciboDuplp.buscaRecibo(mr_recibo, con);
        }
    }
}
