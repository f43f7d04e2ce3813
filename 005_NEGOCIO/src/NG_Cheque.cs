/*
 * Validates and stores cheques, settles batches of them together with their related movement,
 * receipt and credit records, and forwards searches and the receivables report to DB_Cheque. Every
 * record that is written passes through NG_Funcoes.AtribuirValorPadrao first. In gravaCheque,
 * errors are logged with the connection string and returned as text.
 */
using BANCO;
using CLASSE;
using System;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_Cheque
    {
        /// <summary>
        /// Looks up one cheque using every identifying field the data layer takes: number, bank,
        /// branch, account, customer, code and instalment.
        /// </summary>
        public CL_Cheque buscaCheque(int cheque, int bco, int agencia, string conta, int cliente, int ch_cod, int parcela, string con) { return DB_Cheque.buscaCheque(cheque, bco, agencia, conta, cliente, ch_cod, parcela, con); }

        /// <summary>
        /// altera selects the action. 0 and 1 validate and then insert or update, 2 deletes, and 3
        /// updates without validation. Any other value returns "Método Não Implementado".
        /// </summary>
        public static string gravaCheque(CL_Cheque objCheque, int altera, string con)
        {
            try
            {
                objCheque = NG_Funcoes.AtribuirValorPadrao(objCheque);

                // The checks run in a fixed order: branch, bank, customer, account, issue date,
                // due date, value. Only the first failing field is reported. For example, a cheque
                // with no branch and no value returns just "Preencher Agência".
                if (altera == 0 || altera == 1)
                {
                    if (objCheque.ch_agencia > 0)
                    {
                        if (objCheque.ch_banco > 0)
                        {
                            if (objCheque.ch_clicod > 0)
                            {
                                if (objCheque.ch_conta != null && objCheque.ch_conta != "")
                                {
                                    // An unset DateTime is rendered as "01/01/0001" under a
                                    // day/month/year or month/day/year short date format, so this
                                    // comparison treats that value as a missing date.
                                    if (objCheque.ch_emis.ToShortDateString() != "01/01/0001")
                                    {
                                        if (objCheque.ch_vcto.ToShortDateString() != "01/01/0001")
                                        {
                                            // The value must be strictly positive, so zero is
                                            // rejected along with negative values.
                                            if (objCheque.ch_valor > 0)
                                            {
                                                if (altera == 0) { return DB_Cheque.cadastraCheque(objCheque, con); }
                                                return DB_Cheque.alteraCheque(objCheque, con);
                                            }
                                            else { return "Preencher Valor"; }
                                        }
                                        else { return "Preencher Data Vencimento"; }
                                    }
                                    else { return "Preencher Data Emissão"; }
                                }
                                else { return "Preencher Conta"; }
                            }
                            else { return "Preencher Cliente"; }
                        }
                        else { return "Preencher Código Banco"; }
                    }
                    else { return "Preencher Agência"; }
                }
                else if (altera == 2) { return DB_Cheque.excluiCheque(objCheque, con); }
                else if (altera == 3)
                {
                    // This update path skips all field checks, unlike altera 1.
                    return DB_Cheque.alteraCheque(objCheque, con);
                }
                return "Método Não Implementado";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                return ex.ToString();
            }
        }

        public List<CL_Cheque> pesquisar(int filtro, string pesquisa, string con) { return DB_Cheque.pesquisar(filtro, pesquisa, con); }

        /// <summary>
        /// Normalises every element of each list that is not null, and the receipt too, and then
        /// hands everything to DB_Cheque.baixaCheques in one call.
        /// </summary>
        public static string baixaCheques(List<CL_Cheque> objListCheque, List<CL_Movim> objListMovim, CL_ReciboDupl objRecibo, List<CL_Movduprec> objListMovDuprec, List<CL_MovCreditos> objListMovCredito, string con)
        {
            if (objListCheque != null)
            {
                for (int i = 0; i < objListCheque.Count; i++)
                {
                    objListCheque[i] = NG_Funcoes.AtribuirValorPadrao(objListCheque[i]);
                }
            }
            if (objListMovim != null)
            {
                for (int i = 0; i < objListMovim.Count; i++)
                {
                    objListMovim[i] = NG_Funcoes.AtribuirValorPadrao(objListMovim[i]);
                }
            }

            // The receipt is normalised without a null check, unlike the lists.
            objRecibo = NG_Funcoes.AtribuirValorPadrao(objRecibo);

            if (objListMovDuprec != null)
            {
                for (int i = 0; i < objListMovDuprec.Count; i++)
                {
                    objListMovDuprec[i] = NG_Funcoes.AtribuirValorPadrao(objListMovDuprec[i]);
                }
            }
            if (objListMovCredito != null)
            {
                for (int i = 0; i < objListMovCredito.Count; i++)
                {
                    objListMovCredito[i] = NG_Funcoes.AtribuirValorPadrao(objListMovCredito[i]);
                }
            }

            return DB_Cheque.baixaCheques(objListCheque, objListMovim, objRecibo, objListMovDuprec, objListMovCredito, con);
        }

        public List<CL_Cheque> listar(DateTime vctoI, DateTime vctoF, string modelo, int filtro, string pesquisa, string devolvido, string tipo, string cgc, string con) { return DB_Cheque.listar(vctoI, vctoF, modelo, filtro, pesquisa, devolvido, tipo, cgc, con); }

        /// <summary>
        /// Takes fifteen cost-centre ids plus salesperson, code range and representative filters,
        /// and passes them through unchanged. The caller's objListRecebiveis is handed to the data
        /// layer along with them.
        /// </summary>
        public List<CL_RelRecebiveis> recebiveis(DateTime dataI, DateTime dataF, int ccentro1, int ccentro2, int ccentro3, int ccentro4, int ccentro5, int ccentro6, int ccentro7, int ccentro8, int ccentro9, int ccentro10, int ccentro11, int ccentro12, int ccentro13, int ccentro14, int ccentro15, int vend, List<CL_RelRecebiveis> objListRecebiveis, int p_codi, int p_codf, int p_representante, string con) 
        { 
            return DB_Cheque.recebiveis(dataI, dataF, ccentro1, ccentro2, ccentro3, ccentro4, ccentro5, ccentro6, ccentro7, ccentro8, ccentro9, ccentro10, ccentro11, ccentro12, ccentro13, ccentro14, ccentro15, vend, objListRecebiveis, p_codi, p_codf, p_representante, con); 
        }
    }
}
