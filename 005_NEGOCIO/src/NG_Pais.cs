/*
 * Wraps DB_Pais to list all countries, fetch one by its string code, and insert, update or delete.
 * Insert and update first replace the object with the one NG_Funcoes.AtribuirValorPadrao returns.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Pais
    {
        public List<CL_Pais> listar(string con)
        {
            return DB_Pais.listar(con);
        }

        public CL_Pais buscaPais(String tcodigo, string con)
        {
            return DB_Pais.buscaPais(tcodigo, con);
        }

        public static String cadPais(CL_Pais objPais, string con)
        {
            objPais = NG_Funcoes.AtribuirValorPadrao(objPais);
            return DB_Pais.cadPais(objPais, con);
        }

        public static String alteraPais(CL_Pais objPais, string con)
        {
            objPais = NG_Funcoes.AtribuirValorPadrao(objPais);
            return DB_Pais.alteraPais(objPais, con);
        }

        /// <summary>
        /// Deletion skips the default-value pass and sends the caller's object as given.
        /// </summary>
        public static String excluiPais(CL_Pais objPais, string con)
        {
            return DB_Pais.excluiPais(objPais, con);
        }
    }
}
