/*
 * Validates and saves Arma records, and forwards searches, reports, fetch by a_registro and
 * registration replacement to DB_Arma. A save requires a non-empty a_registro and a positive
 * a_clicod, checked in that order. If either is missing, it returns a message naming the first
 * missing field. Only then are defaults filled, and altera picks insert (0), update (1) or delete
 * (any other value).
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Arma
    {
        public List<CL_Arma> buscaArmas(int p_clicod, string registro, string nrarma, string con)
        {
            return DB_Arma.buscaArmas(p_clicod, registro, nrarma, con);
        }

        public static string gravaArma(CL_Arma objArma, int altera, string con)
        {
            // When both fields are missing, the registration message is the one returned, because
            // this check comes first.
            if (objArma.a_registro != "")
            {
                if (objArma.a_clicod > 0)
                {
                    // Defaults are applied only after both checks pass, so default values cannot
                    // satisfy a missing registration or client.
                    objArma = NG_Funcoes.AtribuirValorPadrao<CL_Arma>(objArma);
                    if (altera == 0)
                        return DB_Arma.cadastrarArma(objArma, con); // cadastrar
                    else if (altera == 1)
                        return DB_Arma.alterarArma(objArma, con); // alterar
                    else
                        return DB_Arma.excluirArma(objArma, con); // excluir
                }
                else
                {
                    return "PREENCHER CLIENTE";
                }
            }
            else
            {
                return "PREENCHER REGISTRO DA ARMA";
            }
        }

        public List<CL_Arma> buscaAssociados(DateTime dataI, DateTime dataF, string con)
        {
            return DB_Arma.buscaAssociados(dataI, dataF, con);
        }

        public List<CL_Arma> getRelatorio(int participI, int participF, string ordem, int dias, string fornec, string esclarecimento, string con)
        {
            return DB_Arma.getRelatorio(participI, participF, ordem, dias, fornec, esclarecimento, con);
        }

        public CL_Arma buscaArma(string a_registro, string con)
        {
            return DB_Arma.buscaArma(a_registro, con);
        }

        public static string atualizaRegistro(string registroAnt, string registroNovo, string con)
        {
            return DB_Arma.atualizaRegistro(registroAnt, registroNovo, con);
        }
    }
}
