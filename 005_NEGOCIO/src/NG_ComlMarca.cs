/*
 * Business-layer entry point for CL_ComlMarca records. Code lookup, single lookup and listing go
 * directly to DB_ComlMarca, while gravaMarca validates before writing. gravaMarca works on the
 * object returned by NG_Funcoes.AtribuirValorPadrao, so its checks see whatever values that call
 * fills in.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_ComlMarca
    {
        public static int buscaCod(string con)
        {
            return DB_ComlMarca.buscaCod(con);
        }

        public CL_ComlMarca buscaMarca(string m_codigo, int filtro, string con)
        {
            return DB_ComlMarca.buscaMarca(m_codigo, filtro, con);
        }

        public List<CL_ComlMarca> listar(string pesquisa, string con)
        {
            return DB_ComlMarca.listar(pesquisa, con);
        }

        public static string gravaMarca(CL_ComlMarca objMarca, int altera, string con)
        {
            objMarca= NG_Funcoes.AtribuirValorPadrao(objMarca);
            // Checks run in a fixed order. A code of zero or less returns the code message first,
            // even when ma_nome is also empty. Only a positive code with a non-empty name reaches
            // the altera switch: 0 inserts, 1 updates, 2 deletes, and any other value returns a
            // contact message.
            if (objMarca.ma_codigo > 0)
            {
                if (objMarca.ma_nome != "")
                {
                    if (altera == 0)
                    {
                        return DB_ComlMarca.cadMarca(objMarca, con);
                    }
                    else
                    {
                        if (altera == 1)
                        {
                            return DB_ComlMarca.alteraMarca(objMarca, con);
                        }
                        else
                        {
                            if (altera == 2)
                            {
                                return DB_ComlMarca.excluiMarca(objMarca, con);
                            }
                            else
                                return "Entrar em contato com a VORTALIS";
                        }
                    }
                }
                else
                    return "Preencher DESCRIÇÃO";
            }
            else
                return "Preencher Código";
        }

    }
}
