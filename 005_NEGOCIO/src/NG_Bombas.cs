/*
 * Passes Bomba operations to DB_Bombas: next code, fetch by nbomba, and a full listing. A save
 * fills defaults, then inserts for altera 0, updates for 1, and deletes for any other value.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Bombas
    {
        public static int buscaCod(string con)
        {
            return DB_Bombas.buscaCod(con);
        }

        public CL_Bomba buscaBomba(int nbomba, string con)
        {
            return DB_Bombas.buscaBomba(nbomba, con);
        }

        public List<CL_Bomba> listar(string con)
        {
            return DB_Bombas.listar(con);
        }

        public static string gravaBombas(CL_Bomba objBombas, int altera, string con)
        {
            objBombas = NG_Funcoes.AtribuirValorPadrao<CL_Bomba>(objBombas);

            if (altera == 0)
                return DB_Bombas.gravaBombas(objBombas, con); // cadastrar
            else if (altera == 1)
                return DB_Bombas.alteraBombas(objBombas, con); // alterar
            else
                return DB_Bombas.excluiBombas(objBombas, con); // excluir
        }
    }
}
