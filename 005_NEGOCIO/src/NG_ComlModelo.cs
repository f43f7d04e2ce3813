/*
 * Business-layer access to CL_ComlModelo records, each of which carries a brand reference in
 * mo_marca. Lookups and listing pass through to DB_ComlModelo unchanged. gravaModelo applies
 * NG_Funcoes.AtribuirValorPadrao, then requires a positive code, a non-empty name and a positive
 * mo_marca, in that order, before dispatching on altera to insert (0), update (1) or delete (2).
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_ComlModelo
    {
        public static int buscaCod(string con)
        {
            return DB_ComlModelo.buscaCod(con);
        }
        public CL_ComlModelo buscaModelo(string m_codigo, int filtro, string con)
        {
            return DB_ComlModelo.buscaModelo(m_codigo, filtro, con);
        }



        /// <summary>
        /// Unlike the other listings in these wrappers, this one takes an extra filtro string,
        /// which is passed unchanged to DB_ComlModelo.listar.
        /// </summary>
        public List<CL_ComlModelo> listar(string pesquisa, string filtro, string con)
        {
            return DB_ComlModelo.listar(pesquisa, filtro, con);
        }

        public static string gravaModelo(CL_ComlModelo objModelo, int altera, string con)
        {
            objModelo = NG_Funcoes.AtribuirValorPadrao(objModelo);
            if (objModelo.mo_codigo > 0)
            {
                if (objModelo.mo_nome != "")
                {
                    // The mo_marca check applies to deletes too. For example, altera 2 with
                    // mo_marca 0 returns the brand message and nothing is removed.
                    if (objModelo.mo_marca > 0)
                    {
                        if (altera == 0)
                        {
                            return DB_ComlModelo.cadModelo(objModelo, con);
                        }
                        else
                        {
                            if (altera == 1)
                            {
                                return DB_ComlModelo.alteraModelo(objModelo, con);
                            }
                            else
                            {
                                if (altera == 2)
                                {
                                    return DB_ComlModelo.excluiModelo(objModelo, con);
                                }
                                else
                                    return "Entrar em contato com a VORTALIS";
                            }
                        }
                    }
                    else
                        return "Selecionar MARCA";
                }
                else
                    return "Preencher DESCRIÇÃO";
            }
            else
                return "Preencher CÓDIGO";
        }
    }
}
