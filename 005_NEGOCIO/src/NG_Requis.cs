using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Requis
    {
        /// <summary>
        /// Lines of service order cod ("OS" origin) to bill with this emission type: service lines
        /// for types "5" and "6", the other lines for any other type.
        /// </summary>
        public List<CL_Requis> buscaRequis(int cod, string origem, string tipoEmissao, string con)
        {
            return DB_Requis.buscaRequis(cod, origem, tipoEmissao, con);
        }
    }
}
