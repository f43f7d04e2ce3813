/*
 * Passes counter reads straight to the data layer; saves first run the counter object through the
 * default-value filler, then write it.
 */
using CLASSE;

namespace NEGOCIO
{
    public class NG_Contador
    {
        public CL_Contador buscaContador(string con)
        {
            return BANCO.DB_Contador.buscaContador(con);
        }

        public static string gravaContador(CL_Contador objContador, string con)
        {
            objContador = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Contador>(objContador);
            return BANCO.DB_Contador.gravaContador(objContador, con);
        }
    }
}
