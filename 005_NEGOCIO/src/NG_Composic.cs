/*
 * Business-layer access to CL_Composic records, which are keyed by a pair: com_cod and a second
 * code com_codf. Most methods check the keys before calling DB_Composic and return 0, null or the
 * string "Erro" instead of querying. cadComposic applies NG_Funcoes.AtribuirValorPadrao and
 * inserts without any key check.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_Composic
    {
        public static int buscaCod(string con)
        {
            return DB_Composic.buscaCod(con);
        }
        /// <summary>
        /// The second-level code is looked up only under a positive com_cod. Zero or a negative
        /// value returns 0 without a database call.
        /// </summary>
        public static int buscaCodf(int com_cod, string con)
        {
            if (com_cod > 0)
                return DB_Composic.buscaCodf(com_cod, con);
            else
                return 0;
        }
        public CL_Composic buscaComposic(int com_cod, string con)
        {
            if (com_cod != 0)
                return DB_Composic.buscaComposic(com_cod, con);
            else
                return null;
        }

        /// <summary>
        /// Both keys must be non-zero, otherwise null is returned. Unlike buscaCodf, negative keys
        /// still reach the database here.
        /// </summary>
        public CL_Composic buscaComposicf(int com_cod, int com_codf, string con)
        {
            if (com_codf != 0 && com_cod != 0)
                return DB_Composic.buscaComposicf(com_cod, com_codf, con);
            else
                return null;
        }
        public static string cadComposic(CL_Composic objComposic, string con)
        {
            objComposic = NG_Funcoes.AtribuirValorPadrao(objComposic);
            return DB_Composic.cadComposic(objComposic, con);
        }
        public static string alteraComposic(CL_Composic objComposic, string con)
        {
            objComposic = NG_Funcoes.AtribuirValorPadrao(objComposic);
            // An update needs both parts of the key to be positive, while excluiComposic below
            // checks only com_cod.
            if (objComposic.com_cod > 0 && objComposic.com_codf > 0)
                return DB_Composic.alteraComposic(objComposic, con);
            else
                return "Erro";
        }
        public List<CL_Composic> ListarComposic(string pesquisa, string filtro, string con)
        {
            return DB_Composic.ListarComposic(pesquisa, filtro, con);
        }
        public static string excluiComposic(CL_Composic objComposic, string con)
        {
            objComposic = NG_Funcoes.AtribuirValorPadrao(objComposic);
            if (objComposic.com_cod > 0)//só terá valor 0 caso eu esteja cadastrando
                return DB_Composic.excluiComposic(objComposic, con);
            else
                return "Erro";
        }
    }
}
