/*
 * Read-only pass-through to the data layer for crop records: a single lookup by numeric code, or
 * the full list.
 */
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_CulturasSIGA
    {
        public CL_CulturasSIGA buscaCultura(int cul_cod, string con)
        {
            return BANCO.DB_CulturasSIGA.buscaCultura(cul_cod, con);
        }

        public List<CL_CulturasSIGA> listar(string con)
        {
            return BANCO.DB_CulturasSIGA.listar(con);
        }
    }
}
