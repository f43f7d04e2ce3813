using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Mecanico
    {
        /// <summary>
        /// tipo 1 lists only the couriers paid per subscription delivery; 0 lists everyone.
        /// </summary>
        public List<CL_Mecanico> listar(string con, int tipo)
        {
            return DB_Mecanico.listar(con, tipo);
        }
    }
}
