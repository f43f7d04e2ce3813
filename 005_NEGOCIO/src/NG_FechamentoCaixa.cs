/*
 * Passes cash-closing requests straight to BANCO.DB_FechamentoCaixa along with the caller's
 * connection string. Only gravaFechamento adds logic: it first runs the record through
 * NG_Funcoes.AtribuirValorPadrao, then picks the database operation from altera.
 */
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_FechamentoCaixa
    {
        public CL_FechamentoCaixa buscaFechamento(DateTime data, int u_codigo, string tipo, string con)
        {
            return BANCO.DB_FechamentoCaixa.buscaFechamento(data, u_codigo, tipo, con);
        }

        public static String gravaFechamento(CL_FechamentoCaixa objFechamento, int altera, string con)
        {
            // The returned object replaces the parameter, so the database call receives whatever
            // AtribuirValorPadrao hands back rather than necessarily the caller's instance.
            objFechamento = NG_Funcoes.AtribuirValorPadrao(objFechamento);

            // GRAVAÇÃO NORMAL
            if (altera == 0)
            {
                return BANCO.DB_FechamentoCaixa.gravaFechamento(objFechamento, con);
            }
            else if (altera == 1)
            {
                return BANCO.DB_FechamentoCaixa.alteraFechamento(objFechamento, con);
            }
            else
            {
                // Any altera other than 0 or 1, for example 2 or -1, reaches this branch and
                // deletes the record.
                return BANCO.DB_FechamentoCaixa.excluiFechamento(objFechamento, con);
            }
        }

        public static String dataFechamento(DateTime f_dataaber, int u_codigo, string con)
        {
            return BANCO.DB_FechamentoCaixa.dataFechamento(f_dataaber, u_codigo, con);
        }

        public List<CL_FechamentoCaixa> listarFechamentos(DateTime dataI, DateTime dataF, int usuario, string con)
        {
            return BANCO.DB_FechamentoCaixa.listarFechamento(dataI, dataF, usuario, con);
        }
    }
}
