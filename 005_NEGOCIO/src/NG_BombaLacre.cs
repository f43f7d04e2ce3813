/*
 * Forwards BombaLacre operations to DB_BombaLacre: listing by nbomba and lookup of a lacre on a
 * given bomba. A save fills defaults, then inserts for alteraLacre 0, updates for 1, and deletes
 * for any other value.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_BombaLacre
    {
        public List<CL_BombaLacre> listar(int nbomba, string con)
        {
            return DB_BombaLacre.listar(nbomba, con);
        }

        public static string gravaBombaLacre(CL_BombaLacre objBombaLacre, int alteraLacre, string con)
        {
            objBombaLacre = NG_Funcoes.AtribuirValorPadrao<CL_BombaLacre>(objBombaLacre);

            if (alteraLacre == 0)
                return DB_BombaLacre.gravaLacre(objBombaLacre, con); // cadastrar
            else if (alteraLacre == 1)
                return DB_BombaLacre.alteraLacre(objBombaLacre, con); // alterar
            else
                return DB_BombaLacre.excluiLacre(objBombaLacre, con); // excluir
        }

        public CL_BombaLacre buscaLacre(string lacre, int bomba, string con)
        {
            return DB_BombaLacre.buscaLacre(lacre, bomba, con);
        }
    }
}
