using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Convenio
    {
        public CL_Convenio buscaConvenio(int con_cod, string con)
        {
            return DB_Convenio.buscaConvenio(con_cod, con);
        }

        /// <summary>
        /// Salespeople whose name contains nome; all of them when nome is blank.
        /// </summary>
        public List<CL_Convenio> listar(string nome, string con)
        {
            return DB_Convenio.listar(nome, con);
        }
    }
}
