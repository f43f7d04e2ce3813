/*
 * Fetches one CL_UnidadeSiga by its integer unidade, or returns what DB_UnidadeSiga.listar gives,
 * over the given connection string.
 */
using CLASSE;
using BANCO;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_UnidadeSiga
    {
        public CL_UnidadeSiga buscaUnidade(int unidade, string con) 
        {
            return DB_UnidadeSiga.buscaUnidade(unidade, con);
        }

        public List<CL_UnidadeSiga> listar(string con)
        {
            return DB_UnidadeSiga.listar(con);
        }
    }
}
