using System.Collections.Generic;
using BANCO;
using CLASSE;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Read-only listing of point-of-sale terminals from the data layer.
    /// </summary>
    public class NG_PdvPos
    {
        /// <summary>
        /// Lista os POs da maquina
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_PdvPos> listar(string con)
        {
            return DB_PdvPos.listar(con);
        }
    }
}
