/*
 * Lists the CL_FabricEtapa entries for a production order code through DB_FabricEtapa.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_FabricEtapa
    {
        public List<CL_FabricEtapa> listarFabric(int fb_cod, string con)
        {
            return DB_FabricEtapa.listarFabricEtapas(fb_cod, con);
        }
    }
}
