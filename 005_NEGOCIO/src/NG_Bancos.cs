/*
 * Forwards Bancos listing, next code and fetch by bco_cod to DB_Bancos, and guards saves. A save
 * needs bco_cod greater than zero; otherwise it returns a fill-in-the-code message before defaults
 * or any database call. With a valid code, altera 0 inserts, 1 updates and 2 deletes. Any other
 * altera value returns a fixed contact message.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Bancos
    {
        public List<CL_Bancos> listar(string con, string tipo, int bco_numero)
        {
            return DB_Bancos.listar(con, tipo, bco_numero);
        }

        public static int buscaCod(string con)
        {
            return DB_Bancos.buscaCod(con);
        }

        public CL_Bancos buscaBanco(int bco_cod, string tipo, string emiteBoleto, string con)
        {
            return DB_Bancos.buscaBanco(bco_cod, tipo, emiteBoleto, con);
        }

        public static string gravaBanco(CL_Bancos objBanco, int altera, string con)
        {
            // The code is checked on the raw object, so zero or negative codes are rejected for
            // every altera value, delete included.
            if (objBanco.bco_cod > 0)
            {
                objBanco = NG_Funcoes.AtribuirValorPadrao<CL_Bancos>(objBanco);

                if (altera == 0)
                {
                    return DB_Bancos.cadastraBanco(objBanco, con);
                }
                else if (altera == 1)
                {
                    return DB_Bancos.alteraBanco(objBanco, con);
                }
                else if (altera == 2)
                {
                    return DB_Bancos.excluiBanco(objBanco, con);
                }
                return "ENTRAR EM CONTATO COM A NORVALE";
            }
            return "PREENCHER CÓDIGO";
        }
    }
}
