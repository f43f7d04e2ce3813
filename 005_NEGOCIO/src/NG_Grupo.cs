/*
 * Passes lookups and listing of CL_Grupo records straight to DB_Grupo, while gravaGrupo fills null
 * strings, requires a non-empty gru_cod and dispatches on altera.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Grupo
    {
        public CL_Grupo buscaGrupo(string cfop, String con)
        {
            return DB_Grupo.buscaGrupo(cfop, con);
        }
        public List<CL_Grupo> listar(String con)
        {
            return DB_Grupo.listar(con);
        }
        public static string gravaGrupo(CL_Grupo objGrupo, int altera, String con)
        {
            objGrupo = NG_Funcoes.AtribuirValorPadrao(objGrupo);
            // AtribuirValorPadrao has turned a null gru_cod into "", so this one test rejects both
            // null and empty codes.
            if (objGrupo.gru_cod != "")
            {
                if (altera == 0) { return DB_Grupo.cadastraGrupo(objGrupo, con); }
                if (altera == 1) { return DB_Grupo.alteraGrupo(objGrupo, con); }
                if (altera == 2) { return DB_Grupo.excluiGrupo(objGrupo, con); }
                // An altera other than 0, 1 or 2 returns this message without calling DB_Grupo.
                return "Entrar em contato com a vertana";
            }
            else { return "Preencher Código"; }
        }
    }
}
