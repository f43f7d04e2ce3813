/*
 * Passes CL_GruposPoliticapreco listing, by nngrupo and nnsgrup, and fetching, by gid, straight to
 * DB_GruposPoliticapreco. gravaGruposPoliticapreco fills null string properties and then
 * dispatches on alterapol without checking any key field.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_GruposPoliticapreco
    {
        public List<CL_GruposPoliticapreco> listar(int nngrupo, int nnsgrup, String con)
        {
            return DB_GruposPoliticapreco.listar(nngrupo, nnsgrup, con);
        }

        public static int buscaCod(String con)
        {
            return DB_GruposPoliticapreco.buscaCod(con);
        }
        public CL_GruposPoliticapreco buscaGruposPoliticapreco(int gid, string con)
        {
            return DB_GruposPoliticapreco.buscaGruposPoliticapreco(gid, con);
        }
        public static string gravaGruposPoliticapreco(CL_GruposPoliticapreco objGruposPoliticapreco, int alterapol, String con)
        {
            objGruposPoliticapreco = NG_Funcoes.AtribuirValorPadrao(objGruposPoliticapreco);
            // alterapol 0, 1 and 2 select cadastra, altera and exclui; any other value returns the
            // error message with no database call.
            if (alterapol == 0) { return DB_GruposPoliticapreco.cadastraGruposPoliticapreco(objGruposPoliticapreco, con); }
            if (alterapol == 1) { return DB_GruposPoliticapreco.alteraGruposPoliticapreco(objGruposPoliticapreco, con); }
            if (alterapol == 2) { return DB_GruposPoliticapreco.excluiGruposPoliticapreco(objGruposPoliticapreco, con); }
            return "Erro ao gravar. Entre em contato com a VERTANA";
        }
    }
}
