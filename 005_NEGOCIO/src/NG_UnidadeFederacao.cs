/*
 * Wraps DB_UnidadeFederacao for listing, fetching by tcodigo and writing CL_UnidadeFederacao
 * records. Each write has its own static method instead of an altera flag.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_UnidadeFederacao
    {
        public List<CL_UnidadeFederacao> listar(string con)
        {
            return DB_UnidadeFederacao.listar(con);
        }

        /// <summary>
        /// Forwards to DB_UnidadeFederacao.buscarUF, whose name differs from this wrapper's.
        /// </summary>
        public CL_UnidadeFederacao buscaUF(string tcodigo, string con)
        {
            return DB_UnidadeFederacao.buscarUF(tcodigo, con);
        }

        public static String cadUF(CL_UnidadeFederacao objUF, string con) 
        {
            objUF = NG_Funcoes.AtribuirValorPadrao<CL_UnidadeFederacao>(objUF);

            return DB_UnidadeFederacao.cadUF(objUF, con);        
        }

        public static String alteraUF(CL_UnidadeFederacao objUF, string con)
        {
            objUF = NG_Funcoes.AtribuirValorPadrao<CL_UnidadeFederacao>(objUF);

            return DB_UnidadeFederacao.alteraUF(objUF, con);
        }

        public static String excluiUF(CL_UnidadeFederacao objUF, string con)
        {
            // Unlike cadUF and alteraUF, this passes the object to the database layer without
            // calling AtribuirValorPadrao first.
            return DB_UnidadeFederacao.excluiUF(objUF, con);
        }
    }
}
