/*
 * Passes CL_EstTipo listing and lookup to DB_EstTipo, and validates records before saving them
 * through insert, update or delete calls.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_EstTipo
    {
        public List<CL_EstTipo> listar(string con)
        {
            return DB_EstTipo.listar(con);
        }

        public CL_EstTipo buscaEstTipo(string t_codigo, string con)
        {
            return DB_EstTipo.buscaEstTipo(t_codigo, con);
        }

        public static string gravaEstTipo(CL_EstTipo objEstTipo, int altera, string con)
        {
            objEstTipo = NG_Funcoes.AtribuirValorPadrao(objEstTipo) as CL_EstTipo;
            // Defaults are applied first, so the tests below see the defaulted values. A blank
            // t_id is rejected first, then a blank t_nome, each with its own message and no
            // database call.
            if (objEstTipo.t_id != "")
            {
                if (objEstTipo.t_nome != "")
                {
                    // Only 0, 1 and 2 reach the database; any other altera value returns an error
                    // message instead.
                    if (altera == 0)
                    {
                        return DB_EstTipo.cadastraEstTipo(objEstTipo, con);
                    }
                    else if (altera == 1)
                    {
                        return DB_EstTipo.alteraEstTipo(objEstTipo, con);
                    }
                    else if (altera == 2)
                    {
                        return DB_EstTipo.excluiEstTipo(objEstTipo, con);
                    }
                    else
                        return "ERRO AO GRAVAR O TIPO DO PRODUTO";
                }
                else
                    return "PREENCHER DESCRIÇÃO";
            }
            else
                return "PREENCHER CÓDIGO";
        }
    }
}
