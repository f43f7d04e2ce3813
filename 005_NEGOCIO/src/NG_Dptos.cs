/*
 * Looks up a department record by code through the data layer.
 */
using CLASSE;

namespace NEGOCIO
{
    public class NG_Dptos
    {
        public CL_Dptos buscaDptos(string cod, string con)
        {
            return BANCO.DB_Dptos.buscaDptos(cod, con);
        }
    }
}
