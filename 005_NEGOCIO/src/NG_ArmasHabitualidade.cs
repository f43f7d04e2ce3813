/*
 * Maps an altera code to one of three DB_ArmasHabitualidade writes, and forwards listing by
 * p_clicod and tipo plus a date-range report. The object is written as received, without a call to
 * NG_Funcoes.AtribuirValorPadrao.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ArmasHabitualidade
    {
        public static string gravaArmasHab(CL_ArmasHabitualidade objArmasHab, int altera, string con)
        {
            if (altera == 0)
                return DB_ArmasHabitualidade.gravaArmasHab(objArmasHab, con); // Cadastrar
            // altera 1 closes the habitualidade through encerraArmasHab instead of updating it,
            // and 2 deletes. Any other value returns a fixed contact message without touching the
            // database.
            if (altera == 1)
                return DB_ArmasHabitualidade.encerraArmasHab(objArmasHab, con); // Encerrar habitualidade
            if (altera == 2)
                return DB_ArmasHabitualidade.excluiArmasHab(objArmasHab, con); // Excluir habitualidade
            return "Entre em contato com a norvale";
        }

        public List<CL_ArmasHabitualidade> listar(int p_clicod, string tipo, string con)
        {
            return DB_ArmasHabitualidade.listar(p_clicod, tipo, con);
        }

        public List<CL_ArmasHabitualidade> relatorio(DateTime dataI, DateTime dataF, int clicod, string tipo, string con)
        {
            return DB_ArmasHabitualidade.relatorio(dataI, dataF, clicod, tipo, con);
        }
    }
}
