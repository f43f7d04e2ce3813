/*
 * Forwards Banner operations to DB_Banner: next code, listing, fetch by id, and a save. A save
 * fills defaults, then selects insert, update or delete from altera (0, 1, anything else). It also
 * passes altera itself to the chosen DB method.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Banner
    {
        public static int buscaCod(string con)
        {
            return DB_Banner.buscaCod(con);
        }

        public List<CL_Banner> listar(string con)
        {
            return DB_Banner.listar(con);
        }

        public static string gravaBanner(CL_Banner objBanner, int altera, string con)
        {
            objBanner = NG_Funcoes.AtribuirValorPadrao<CL_Banner>(objBanner);

            if (altera == 0)
                return DB_Banner.gravaBanner(objBanner, altera, con); // cadastrar
            else if (altera == 1)
                return DB_Banner.alteraBanner(objBanner, altera, con); // alterar
            else
                return DB_Banner.excluiBanner(objBanner, altera, con); // excluir
        }

        public CL_Banner buscaBanner(int id, string con)
        {
            return DB_Banner.buscaBanner(id, con);
        }
    }
}
