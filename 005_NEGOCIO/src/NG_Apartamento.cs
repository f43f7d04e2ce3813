/*
 * Entry point for Apartamento records: next code, fetch by a_id, listing by tipo and pesquisa, a
 * save that also passes u_email to the database layer, and a range search. A save fills defaults,
 * then altera 0 inserts, 1 updates and 2 deletes. Any other value returns a fixed contact message
 * without a database call. The search turns each unset (zero) upper bound into a very large
 * ceiling before handing every filter to DB_Apartamento.pesquisaAptos.
 */
using System.Collections.Generic;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public class NG_Apartamento
    {
        public static int buscaCod(string con)
        {
            return DB_Apartamento.buscaCod(con);
        }

        public static string gravaApartamento(CL_Apartamento objApart, int altera, string u_email, string con)
        {
            objApart = NG_Funcoes.AtribuirValorPadrao<CL_Apartamento>(objApart);

            if (altera == 0)
                return DB_Apartamento.gravaApart(objApart, u_email, con); // cadastrar
            else if (altera == 1)
                return DB_Apartamento.alteraApart(objApart, u_email, con); // alterar
            else if (altera == 2)
                return DB_Apartamento.excluirApart(objApart, u_email, con); // excluir
            else
                return "Entrar em contato com a Norvale";
        }

        public CL_Apartamento buscaApartamento(int a_id, string con)
        {
            return DB_Apartamento.buscaApartamento(a_id, con);
        }

        public List<CL_Apartamento> listar(string tipo, string pesquisa, string con)
        {
            return DB_Apartamento.listar(tipo, pesquisa, con);
        }

        public List<CL_Apartamento> pesquisaAptos(int dormMin, int dormMax, int suiteMin, int suiteMax, int garagemMin, int garagemMax, int garcobMin, int garcobMax, int wcMin, int wcMax, double aluguelMin, double aluguelMax, double vendaMin, double vendaMax, string bairro, string endereco, string cliente, string situacao, string pavimentacao, string modalidade, int emp_id, string con)
        {
            // A zero maximum means no upper limit: count bounds become 999, while the minima pass
            // through unchanged. Example: dormMin 2 with dormMax 0 searches dorm values 2 to 999,
            // whereas dormMax 3 keeps the range at 2 to 3. A caller therefore cannot ask for an
            // exact maximum of zero.
            dormMax = dormMax == 0 ? 999 : dormMax;
            suiteMax = suiteMax == 0 ? 999 : suiteMax;
            garagemMax = garagemMax == 0 ? 999 : garagemMax;
            garcobMax = garcobMax == 0 ? 999 : garcobMax;
            wcMax = wcMax == 0 ? 999 : wcMax;
            // Price ceilings use the double value 99999999999, so a zero aluguelMax or vendaMax
            // becomes that ceiling. Example: aluguelMin 500 with aluguelMax 0 searches 500 to
            // 99999999999.
            aluguelMax = aluguelMax == 0 ? 99999999999 : aluguelMax;
            vendaMax = vendaMax == 0 ? 99999999999 : vendaMax;

            return DB_Apartamento.pesquisaAptos(dormMin, dormMax, suiteMin, suiteMax, garagemMin, garagemMax, garcobMin, garcobMax, wcMin, wcMax, aluguelMin, aluguelMax, vendaMin, vendaMax, bairro, endereco, cliente, situacao, pavimentacao, modalidade, emp_id, con);
        }
    }
}
