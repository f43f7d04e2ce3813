/*
 * Business-layer access to CL_Condominio records. Lookups and listing are forwarded to
 * DB_Condominio, and saves go through gravaCondominio after NG_Funcoes.AtribuirValorPadrao, with
 * no field validation at this layer.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_Condominio
    {
        public static int buscaCod(string con)
        {
            return DB_Condominio.buscaCod(con);
        }

        public CL_Condominio buscaCondominio(int c_cod, string con)
        {
            return DB_Condominio.buscaCondominio(c_cod, con);
        }
        public static string gravaCondominio(CL_Condominio objCondominio, int altera, string con)
        {
            objCondominio = NG_Funcoes.AtribuirValorPadrao(objCondominio);
            // Only 0 and 1 are tested: 0 inserts and 1 updates. Every other altera value, not just
            // 2, leads to excluiCondominio.
            if (altera == 0)
                return DB_Condominio.gravaCondominio(objCondominio, con);
            else
            {
                if (altera == 1)
                    return DB_Condominio.alteraCondominio(objCondominio, con);
                else
                    return DB_Condominio.excluiCondominio(objCondominio, con);
            }
        }
        public List<CL_Condominio> listar(int p_cod, int emp_id, string ordem, string con)
        {
            return DB_Condominio.listar(p_cod, emp_id, ordem, con);
        }
    }
}
