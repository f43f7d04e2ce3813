/*
 * Passes Agenda reads and writes to DB_Agenda: listing by u_codigo, date range and modelo, next
 * code lookup, and fetch by u_codigo. A save fills defaults and then picks insert (altera 0),
 * update (1) or delete (any other value).
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Agenda
    {
        public List<CL_Agenda> listar(int u_codigo, DateTime dataI, DateTime dataF, string modelo,string con)
        {
            return DB_Agenda.listar(u_codigo, dataI, dataF, modelo, con);
        }

        public static int buscaCodigio(string con)
        {
            return DB_Agenda.buscaCodigo(con);
        }

        public CL_Agenda buscaAgenda(int u_codigo, string con)
        {
            return DB_Agenda.buscaAgenda(u_codigo, con);
        }

        public static string gravaAgenda(CL_Agenda objAgenda, int altera, string con)
        {
            objAgenda = NG_Funcoes.AtribuirValorPadrao<CL_Agenda>(objAgenda);

            // Any altera value other than 0 or 1 deletes the record.
            if (altera == 0)
                return DB_Agenda.gravaAgenda(objAgenda, con); // cadastrar
            else if (altera == 1)
                return DB_Agenda.alteraAgenda(objAgenda, con); // alterar
            else
                return DB_Agenda.excluiAgenda(objAgenda, con); // excluir
        }
    }
}
