/*
 * Forwards buscaProposta's id and connection string unchanged to DB_MovProposta and returns that
 * list.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_MovProposta
    {
        public List<CL_MovProposta> buscaProposta(int p_id, string con)
        {
            return DB_MovProposta.buscaProposta(p_id, con);
        }
    }
}
