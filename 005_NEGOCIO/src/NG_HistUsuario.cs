/*
 * Thin layer over DB_HistUsuario: reads pass straight through, and a history record is first run
 * through NG_Funcoes.AtribuirValorPadrao and then saved.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_HistUsuario
    {
        public List<CL_HistUsuario> listarHistorico(int codigo, string tabela, string con)
        {
            return DB_HistUsuario.listarHistorico(codigo, tabela, con);
        }

        public static int buscaCod(string con)
        {
            return DB_HistUsuario.buscaCod(con);
        }
        public static string gravaHistUsuario(CL_HistUsuario objHistUsuario, string con)
        {
            // The object returned by AtribuirValorPadrao replaces the caller's reference, and that
            // returned object is what DB_HistUsuario writes.
            objHistUsuario = NG_Funcoes.AtribuirValorPadrao(objHistUsuario);
            return DB_HistUsuario.gravaHistUsuario(objHistUsuario, con);
        }
    }
}
