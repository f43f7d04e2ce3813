/*
 * Fetches CL_FabricEtapaMov rows for a stage id, order code and pronto value from
 * DB_FabricEtapaMov, unchanged.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_FabricEtapaMov
    {
        public List<CL_FabricEtapaMov> buscaMovimentoEtapa(int e_id, int fb_cod, string pronto, string con)
        {
            return DB_FabricEtapaMov.buscaMovimentoEtapa(e_id, fb_cod, pronto, con);
        }
    }
}
