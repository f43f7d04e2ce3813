/*
 * Forwards the CL_PedidoTerc listing to DB_PedidoTerc with the connection string and adds no
 * logic.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_PedidoTerc
    {
        public List<CL_PedidoTerc> listar(string con)
        {
            return DB_PedidoTerc.listar(con);
        }
    }
}
