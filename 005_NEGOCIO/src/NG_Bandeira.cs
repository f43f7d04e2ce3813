/*
 * Passes Bandeira operations to DB_Bandeira: listing by tipo, next code, and fetch by id. A save
 * fills defaults, then chooses insert for altera 0, update for 1, and delete for every other
 * value.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Bandeira
    {
        public List<CL_Bandeira> listar(string tipo, string con)
        {
            return DB_Bandeira.listar(tipo, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Bandeira.buscaCod(con);
        }

        public CL_Bandeira buscaBandeira(int id, string con)
        {
            return DB_Bandeira.buscaBandeira(id, con);
        }

        public static string gravaBandeira(CL_Bandeira objBandeira, int altera, string con)
        {
            objBandeira = NG_Funcoes.AtribuirValorPadrao<CL_Bandeira>(objBandeira);

            if (altera == 0)
                return DB_Bandeira.gravaBandeira(objBandeira, con); // cadastrar
            else if (altera == 1)
                return DB_Bandeira.alteraBandeira(objBandeira, con); // alterar
            else
                return DB_Bandeira.excluiBandeira(objBandeira, con); // excluir
        }
    }
}
