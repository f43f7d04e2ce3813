/*
 * Manages CL_PartAutorizacompra rows through DB_PartAutorizacompra: listing by codigo, getting the
 * next code, inserting after NG_Funcoes.AtribuirValorPadrao, and deleting.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_PartAutorizacompra
    {
        public List<CL_PartAutorizacompra> listar(int codigo, string con)
        {
            return DB_PartAutorizacompra.listar(codigo, con);
        }

        public static int buscaCodigoPartAutorizacompra(string con)
        {
            return DB_PartAutorizacompra.buscaCodigoPartAutorizacompra(con);
        }

        public static String cadPartAutorizacompra(CL_PartAutorizacompra objPartAutorizacompra, string con)
        {
            objPartAutorizacompra = NG_Funcoes.AtribuirValorPadrao(objPartAutorizacompra);
            return DB_PartAutorizacompra.cadPartAutorizacompra(objPartAutorizacompra, con);
        }

        /// <summary>
        /// Deletion hands the caller's object to the database without the default-value pass used
        /// on insert.
        /// </summary>
        public static String excluiPartAutorizacompra(CL_PartAutorizacompra objPartAutorizacompra, string con)
        {
            return DB_PartAutorizacompra.excluiPartAutorizacompra(objPartAutorizacompra, con);
        }
    }
}
