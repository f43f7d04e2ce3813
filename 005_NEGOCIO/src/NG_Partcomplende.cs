using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Partcomplende
    {
        /// <summary>
        /// The extra address with this code, or null.
        /// </summary>
        public CL_Partcomplende buscaPartComplende(int pc_codigo, string con)
        {
            return DB_Partcomplende.buscaPartComplende(pc_codigo, con);
        }

        /// <summary>
        /// The extra addresses of a participant, or of all participants when pc_codpart is 0.
        /// </summary>
        public List<CL_Partcomplende> buscaComplendes(int pc_codpart, string con)
        {
            return DB_Partcomplende.buscaComplendes(pc_codpart, con);
        }
    }
}
