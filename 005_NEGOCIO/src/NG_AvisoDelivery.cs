/*
 * Thin pass-through to DB_AvisoDelivery that lists entries and updates the send state of one entry
 * by a_id.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_AvisoDelivery
    {
        public static string atualizaEnvio(int a_id, string con)
        {
            return DB_AvisoDelivery.atualizaEnvio(a_id, con);
        }

        public List<CL_AvisoDelivery> listar(string con)
        {
            return DB_AvisoDelivery.listar(con);
        }
    }
}
