/*
 * Validates and saves Agenciamento records, and forwards code lookup, filtered listing and fetch
 * by a_id to DB_Agenciamento. A save first rejects a record whose a_situac is anything but "N"
 * while a_fim is null, returning a message instead of writing. After that, defaults are filled and
 * altera chooses insert (0), update (1) or delete (any other value). Exceptions in the save path
 * are logged through NG_Funcoes.gravaErro, and their full text is returned as the result string.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Agenciamento
    {
        public static int buscaCodigo(string con)
        {
            return DB_Agenciamento.buscaCodigo(con);
        }

        public List<CL_Agenciamento> listar(string situac, string modalidade, int agenc, DateTime dtInicio, DateTime dtFim, string tipo, string con)
        {
            return DB_Agenciamento.listar(situac, modalidade, agenc, dtInicio, dtFim, tipo, con);
        }

        public CL_Agenciamento buscaAgenciamento(int a_id, string con)
        {
            return DB_Agenciamento.buscaAgenciamento(a_id, con);
        }

        public static string gravaAgenciamento(CL_Agenciamento objAgenciamento, int altera, string con)
        {
            try
            {
                // The check runs on the raw object before defaults are applied, so it sees a_fim
                // exactly as the caller set it. Example: a_situac "A" with no a_fim returns the
                // message, while a_situac "N" skips the check.
                if (objAgenciamento.a_situac != "N" && objAgenciamento.a_fim == null)
                {
                    return "Preencher Data do Fim do Agenciamento";
                }

                // Atualizando variaveis com valores padrão
                objAgenciamento = NG_Funcoes.AtribuirValorPadrao<CL_Agenciamento>(objAgenciamento);

                if (altera == 0)
                    return DB_Agenciamento.cadastraAgenciamento(objAgenciamento, con); // cadastrar
                else if (altera == 1)
                    return DB_Agenciamento.alteraAgenciamento(objAgenciamento, con); // alterar
                else
                    return DB_Agenciamento.excluiAgenciamento(objAgenciamento, con); // excluir
            }
            catch (Exception e)
            {
                // The error is logged with the same connection string, then the caller gets
                // e.ToString() (type, message and stack trace) through the same return channel
                // used for normal status strings.
                NG_Funcoes.gravaErro(e.ToString(), con);
                return e.ToString();
            }
        }
    }
}
