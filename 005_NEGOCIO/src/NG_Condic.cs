/*
 * Business-layer access to CL_Condic records, forwarding listing and next-code lookup to
 * DB_Condic. On lookup, a code of zero or less gives null without a query. Saving requires a
 * non-zero code and a non-empty c_nome before altera chooses insert, update or delete.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_Condic
    {
        public CL_Condic buscaCondic(int c_cod, string con)
        {
            if (c_cod > 0)
            {
                return DB_Condic.buscaCondic(c_cod, con);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// tipo, tipoNFe and cfop are passed through as filters without any checks.
        /// </summary>
        public List<CL_Condic> listar(int tipo, int tipoNFe, string cfop, string con)
        {
            return DB_Condic.listar(tipo, tipoNFe, cfop, con);
        }
        public static int buscaCod(string con)
        {
            return DB_Condic.buscaCod(con);
        }
        public static string gravaCondic(CL_Condic objCondic, int altera, string con)
        {
            objCondic = NG_Funcoes.AtribuirValorPadrao(objCondic);
            // Any non-zero code passes here, negative ones included, whereas buscaCondic queries
            // only positive codes. altera values other than 0, 1 or 2 return a contact message.
            if (objCondic.c_cod != 0)
            {
                if (objCondic.c_nome != "")
                {
                    if (altera == 0)
                    {
                        return DB_Condic.cadCondic(objCondic, con);
                    }
                    else
                    {
                        if (altera == 1)
                        {
                            return DB_Condic.alterarCondic(objCondic, con);
                        }
                        else
                        {
                            if (altera == 2)
                            {
                                return DB_Condic.excluirCondic(objCondic, con);
                            }
                            else
                                return "ENTRAR EM CONTATO COM A VORTALIS";
                        }
                    }
                }
                else
                    return "PREENCHER CONDIÇÃO";
            }
            else
                return "PREENCHER CÓDIGO";
        }
    }
}
