/*
 * Forwards Ambiente work to DB_Ambiente: listing by i_id and tipo, and next code lookup. A save
 * fills defaults and then chooses insert for alteraAmb 0, update for 1, and delete for any other
 * value, including negatives.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Ambiente
    {
        public List<CL_Ambiente> buscaAmbientes(int i_id, string tipo, string con)
        {
            return DB_Ambiente.buscaAmbientes(i_id, tipo, con);
        }

        public static int buscaCod(string con)
        {
            return DB_Ambiente.buscaCod(con);
        }

        public static string gravaAmbiente(CL_Ambiente objAmbiente, int alteraAmb, string con)
        {
            objAmbiente = NG_Funcoes.AtribuirValorPadrao<CL_Ambiente>(objAmbiente);

            if (alteraAmb == 0)
                return DB_Ambiente.gravaAmbiente(objAmbiente, con); // cadastrar
            else if (alteraAmb == 1)
                return DB_Ambiente.alteraAmbiente(objAmbiente, con); // alterar
            else
                return DB_Ambiente.excluiAmbiente(objAmbiente, con); // excluir
        }
    }
}
