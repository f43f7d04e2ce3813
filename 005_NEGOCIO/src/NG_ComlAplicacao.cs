/*
 * Business-layer wrapper for CL_ComlAplicacao records. Listing, next-code lookup and single-record
 * lookup go straight to DB_ComlAplicacao with the caller's connection string con. Saving goes
 * through gravaComlAplicacao, which first replaces the object with the result of
 * NG_Funcoes.AtribuirValorPadrao, then checks the code and the name before choosing insert, update
 * or delete. Validation failures come back as message strings rather than exceptions, so callers
 * must read the returned string to learn the outcome.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using CLASSE;
using BANCO;
using System.Web.UI.WebControls;

namespace NEGOCIO
{
    public class NG_ComlAplicacao
    {
        public List<CL_ComlAplicacao> listar(string pesq, string con)
        {
            return DB_ComlAplicacao.listar(pesq, con);
        }

        public static int buscaCod(string con)
        {
            return DB_ComlAplicacao.buscaCod(con);
        }

        public CL_ComlAplicacao buscaComlAplicacao(string codigo, int filtro, string con)
        {
            return DB_ComlAplicacao.buscaComlAplicacao(codigo, filtro, con);
        }

        public static string gravaComlAplicacao(CL_ComlAplicacao objComlAplicacao, int altera, string con)
        {
            objComlAplicacao = NG_Funcoes.AtribuirValorPadrao(objComlAplicacao);
            if (objComlAplicacao.c_codigo > 0)
            {
                if (objComlAplicacao.c_nome != "")
                {
                    // altera selects the operation: 0 inserts, 1 updates and 2 deletes. Any other
                    // value returns a fixed contact message without touching the database.
                    if (altera == 0)
                    {
                        return DB_ComlAplicacao.cadAplicacao(objComlAplicacao, con);
                    }
                    else
                    {
                        if (altera == 1)
                        {
                            return DB_ComlAplicacao.alteraAplicacao(objComlAplicacao, con);
                        }
                        else
                        {
                            if (altera == 2)
                            {
                                return DB_ComlAplicacao.excluiAplicacao(objComlAplicacao, con);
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
