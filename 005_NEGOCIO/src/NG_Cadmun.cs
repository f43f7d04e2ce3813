/*
 * Business layer for Cadmun records; it calls BANCO.DB_Cadmun by full name because the file has no
 * using for BANCO. It offers a yes/no check on a cidade, listing by pesquisa, and lookups by
 * cidade, muncoddv and est or by ibge and tipo. A save fills defaults, then inserts (altera 0),
 * updates (1) or deletes (anything else).
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Cadmun
    {
        public static bool verificaCidade(string cidade, string con)
        {
            return BANCO.DB_Cadmun.verificaCidade(cidade, con);
        }

        public List<CL_Cadmun> listar(string pesquisa, string con)
        {
            return BANCO.DB_Cadmun.listar(pesquisa, con);
        }

        public CL_Cadmun buscaCidade(string cidade, string muncoddv, string est, string con)
        {
            return BANCO.DB_Cadmun.buscaCidade(cidade, muncoddv, est, con);
        }

        public CL_Cadmun buscaCadmun(string ibge, string tipo, string con)
        {
            return BANCO.DB_Cadmun.buscaCadmun(ibge, tipo, con);
        }

        public static string gravaCadmun(CL_Cadmun objCadmun, int altera, string con)
        {
            objCadmun = NG_Funcoes.AtribuirValorPadrao<CL_Cadmun>(objCadmun);

            if (altera == 0)
                return BANCO.DB_Cadmun.gravaCadmun(objCadmun, con); // cadastrar
            else if (altera == 1)
                return BANCO.DB_Cadmun.alteraCadmun(objCadmun, con); // alterar
            else
                return BANCO.DB_Cadmun.excluiCadmun(objCadmun, con); // excluir
        }
    }
}
