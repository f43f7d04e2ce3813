/*
 * Handles transfer notes through DB_NotaTransferencia. It gets the next code, lists by an integer
 * filter, fetches one note by code, and performs writes through gravaNotaTransf. For every write,
 * the object passes through NG_Funcoes.AtribuirValorPadrao before the operation is chosen.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_NotaTransferencia
    {
        public static int buscaCod(string con)
        {
            return DB_NotaTransferencia.buscaCod(con);
        }

        public List<CL_NotaTransferencia> listar(int filtro, string con)
        {
            return DB_NotaTransferencia.listar(filtro, con);
        }

        public static String gravaNotaTransf(CL_NotaTransferencia objNotaTransferencia, int altera, string con)
        {
            objNotaTransferencia = NG_Funcoes.AtribuirValorPadrao(objNotaTransferencia);
            // altera selects the operation: 0 inserts and 1 updates. Every other value, for
            // example 2 or -1, falls to the delete branch, so an unexpected code removes the
            // record.
            if (altera == 0)
            {
                return DB_NotaTransferencia.gravaNotaTransf(objNotaTransferencia, con);
            }
            else if (altera == 1)
            {
                return DB_NotaTransferencia.alteraNotaTransf(objNotaTransferencia, con);
            }
            else
            {
                return DB_NotaTransferencia.excluirNotaTransf(objNotaTransferencia, con);
            }
        }

        public CL_NotaTransferencia buscaNotaTransf(int codigo, string con)
        {
            return DB_NotaTransferencia.buscaNotaTransf(codigo, con);
        }
    }
}
