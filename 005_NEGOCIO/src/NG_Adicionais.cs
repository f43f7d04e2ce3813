/*
 * Forwards Adicionais operations to DB_Adicionais: next code lookup, filtered listing, fetch by
 * a_id, bulk activate/deactivate, and a save that picks insert, update or delete from altera.
 * Reads are instance methods, while saves and the code lookup are static. Each call carries its
 * own connection string.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Adicionais
    {
        public static int buscaCod(string con)
        {
            return DB_Adicionais.buscaCod(con);
        }

        public List<CL_Adicionais> listar(string con, string filtro)
        {
            return DB_Adicionais.listar(con, filtro);
        }

        public CL_Adicionais buscaAdicional(int a_id, string con)
        {
            return DB_Adicionais.buscaAdicional(a_id, con);
        }

        public static string gravaAdicional(CL_Adicionais objAdicionais, int altera, string con)
        {
            // Defaults are filled before any branch, so a delete also receives the defaulted
            // object.
            objAdicionais = NG_Funcoes.AtribuirValorPadrao<CL_Adicionais>(objAdicionais);

            if (altera == 0)
                return DB_Adicionais.gravaAdicional(objAdicionais, con); // cadastrar
            if (altera == 1)
                return DB_Adicionais.alteraAdicional(objAdicionais, con); // alterar
            // Every altera value other than 0 or 1, including negatives, falls through to delete.
            return DB_Adicionais.excluiAdicional(objAdicionais, con); // excluir
        }

        public static string ativarDesativar(List<CL_Adicionais> objListAdicionais, string con)
        {
            return DB_Adicionais.ativarDesativar(objListAdicionais, con);
        }
    }
}
