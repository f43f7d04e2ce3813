/*
 * Expense lines of a trip. Lists filter by trip, salesperson, expense type, vehicle, dates and
 * tipo. Saves fill defaults, require a trip number, and then insert, update or delete.
 */
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_DespesaViagem
    {
        public List<CL_DespesaViagem> listar(int viagem, int vend, int despesa, int veiculo, DateTime dataI, DateTime dataF, string tipo, string con)
        {
            return BANCO.DB_DespesaViagem.listar(viagem, vend, despesa, veiculo, dataI, dataF, tipo, con);
        }

        public static int buscaLcto(string con)
        {
            return BANCO.DB_DespesaViagem.buscaLcto(con);
        }

        public static string gravaDespesaViagem(CL_DespesaViagem objDespesaViagem, int altdespesa, CL_Est objEst, string con)
        {
            objDespesaViagem = NG_Funcoes.AtribuirValorPadrao<CLASSE.CL_DespesaViagem>(objDespesaViagem);
            // An expense is only written when it carries a nonzero de_viagem.
            if (objDespesaViagem.de_viagem != 0)
            {
                // Inserts go to DB_DespesaViagem and also receive objEst, while updates (1) and
                // deletes (2) are handled by DB_DespViagem. Other values return a fixed contact
                // message.
                switch (altdespesa)
                {
                    case 0:
                        return BANCO.DB_DespesaViagem.cadastraDespesaViagem(objDespesaViagem, objEst, con);

                    case 1:
                        return BANCO.DB_DespViagem.alteraDespesaViagem(objDespesaViagem, con);

                    case 2:
                        return BANCO.DB_DespViagem.ExcluiDespesaViagem(objDespesaViagem, con);

                    default:
                        return "ENTRAR EM CONTATO COM A SOFTEXEMPLO";
                }
            }
            else
            {
                return "PREENCHER CÓDIGO";
            }
        }

        public CL_DespesaViagem buscaLctoDespesaViagem(int idDespesa, string con)
        {
            return BANCO.DB_DespesaViagem.buscaLctoDespesaViagem(idDespesa, con);
        }
    }
}
