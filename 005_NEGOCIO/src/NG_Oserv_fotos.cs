/*
 * Stores, deletes and lists CL_Oserv_fotos through DB_Oserv_fotos. Listing is keyed by o_cod. Only
 * the insert path runs NG_Funcoes.AtribuirValorPadrao first.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Oserv_fotos
    {
        public static String cadOservFoto(CL_Oserv_fotos objOservFotos, string con)
        {
            objOservFotos = NG_Funcoes.AtribuirValorPadrao(objOservFotos);
            return DB_Oserv_fotos.cadOservFoto(objOservFotos, con);
        }

        /// <summary>
        /// Deletion sends the caller's object to the database unchanged.
        /// </summary>
        public static String excluirOservfoto(CL_Oserv_fotos objOservFotos, string con)
        {
            return DB_Oserv_fotos.excluirOservFoto(objOservFotos,con);
        }

        public List<CL_Oserv_fotos> listar(int o_cod, string con)
        {
            return DB_Oserv_fotos.listar(o_cod, con);
        }
    }
}
