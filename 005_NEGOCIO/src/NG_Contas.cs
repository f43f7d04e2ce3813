/*
 * Accounts reads and lists go straight to the data layer. Saves run through gravaContas, which
 * fills defaults, then requires a nonzero code and a non-empty name before choosing insert, update
 * or delete from the altera flag. Validation failures come back as message strings, not
 * exceptions.
 */
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Contas
    {
        public CL_Contas buscaContas(string con_cod, string con)
        {
            return BANCO.DB_Contas.buscaContas(con_cod, con);
        }

        public static string gravaContas(CL_Contas objContas, int altera, string con)
        {
            // Defaults are assigned before the checks below, so the code and name tests see
            // whatever values the filler sets.
            objContas = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_Contas>(objContas);
            if (objContas.con_cod != 0)
            {
                if (objContas.con_nome != "")
                {
                    // 0 inserts, 1 updates and 2 deletes; any other value returns an error text
                    // without touching the database.
                    switch (altera)
                    {
                        case 0:
                            return DB_Contas.cadastraContas(objContas, con);

                        case 1:
                            return DB_Contas.alteraContas(objContas, con);

                        case 2:
                            return DB_Contas.excluiContas(objContas, con);

                        default:
                            return "ERRO AO GRAVAR CONTA";
                    }
                }
                else
                {
                    return "PREENCHER DESCRIÇÃO";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        public static int buscaCodigo(string con)
        {
            return DB_Contas.buscaCodigo(con);
        }

        public List<CL_Contas> listar(string pesq, string con)
        {
            return DB_Contas.listar(pesq, con);
        }
    }
}
