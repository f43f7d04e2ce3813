/*
 * Passes route reads and writes straight to DB_RotaCidade; gravaRota first checks required fields
 * and returns a message instead of saving when one is missing.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_RotaCidade
    {
        public List<CL_RotaCidade> listar(string entregador, string con)
        {
            return DB_RotaCidade.listar(entregador, con);
        }

        public static int buscaID(string con)
        {
            return DB_RotaCidade.buscaID(con);
        }

        public CL_RotaCidade buscaRota(int r_id, string con)
        {
            return DB_RotaCidade.buscaRota(r_id, con);
        }

        /// <summary>
        /// altera 0 inserts, 1 alters, 2 deletes. A route needs a code and a city (and, except for
        /// deletion, a courier).
        /// </summary>
        public static string gravaRota(CL_RotaCidade objRota, int altera, string con)
        {
            // The code is checked in every mode, deletion included, so a zero or negative r_id
            // never reaches the database.
            if (objRota.r_id <= 0) return "PREENCHER CÓDIGO";
            // With altera 2 (delete) the city and courier checks are skipped, so a deletion needs
            // only the code.
            if (altera != 2 && string.IsNullOrWhiteSpace(objRota.r_cidade)) return "PREENCHER CIDADE";
            if (altera != 2 && objRota.r_identreg <= 0) return "PREENCHER ENTREGADOR";
            return DB_RotaCidade.gravaRota(objRota, altera, con);
        }
    }
}
