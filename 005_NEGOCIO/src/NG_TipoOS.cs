/*
 * Lists, fetches and saves CL_TipoOS records through DB_TipoOS. Before any write the record goes
 * through NG_Funcoes.AtribuirValorPadrao, and the altera flag selects the operation. buscaCod is
 * static, so it can be called without an instance.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_TipoOS
    {
        public List<CL_TipoOS> listar(string con)
        {
            return DB_TipoOS.listar(con);
        }

        public static int buscaCod(string con)
        {
            return DB_TipoOS.buscaCod(con);
        }

        public CL_TipoOS buscaTipoOS(int codigo, string con)
        {
            return DB_TipoOS.buscaTipoOS(codigo, con);
        }

        public static String gravaTipoOS(CL_TipoOS objTipoOS, int altera, string con)
        {
            objTipoOS = NG_Funcoes.AtribuirValorPadrao<CL_TipoOS>(objTipoOS);

            if (altera == 0)
            {
                return DB_TipoOS.cadastraTipoOS(objTipoOS, con);
            }
            else if (altera == 1)
            {
                return DB_TipoOS.alteraTipoOS(objTipoOS, con);
            }
            else if (altera == 2)
            {
                return DB_TipoOS.excluiTipoOS(objTipoOS, con);
            }
            else
            {
                return "Erro ao gravar. Entre em contato com a NORTEVALE";
            }
        }
    }
}
