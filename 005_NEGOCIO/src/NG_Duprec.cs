/*
 * Connects receivables screens to DB_Duprec and to the BoletoNet bank-slip library. Reads pass
 * through unchanged; write paths first replace each object in their lists with what
 * NG_Funcoes.AtribuirValorPadrao returns, then make one DB_Duprec call. Return files are read
 * through an OpenFileDialog into CNAB240 or CNAB400 objects, and buscaDescricaoOcorrencia maps
 * occurrence codes to text. For remittances, geraRemessa picks a builder by bco_numero; the
 * builder turns titles and participants into Boleto objects and stamps the titles, then
 * GeraArquivoCNAB240 or GeraArquivoCNAB400 names, validates and writes the file, raises the bank
 * counter and saves the titles. Failures are mostly logged through gravaErro and shown in a
 * MessageBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using BoletoNet;
using CLASSE;
using BoletoNet.Arquivo;
using BANCO;

namespace NEGOCIO
{
    /// <summary>
    /// The class declares no fields, so nothing is kept between calls. A few members are instance
    /// methods and the rest are static. Callers need a new NG_Duprec only to reach the instance
    /// ones, and the object they create carries no state.
    /// </summary>
    public class NG_Duprec
    {
        /// <summary>
        /// Pure pass-through: the condition text and con go to DB_Duprec unchanged. Nothing here
        /// checks or escapes condicao. The shape of the returned list, including what comes back
        /// when nothing matches, is decided in DB_Duprec.
        /// </summary>
        public List<CL_Duprec> buscaDuprec(string condicao, string con)
        {
            return DB_Duprec.buscaDuprec(condicao, con);
        }

        /// <summary>
        /// Static pass-through to DB_Duprec.buscaCodigo. The int it returns is whatever the data
        /// layer computes. No arithmetic or checking happens at this level.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            return DB_Duprec.buscaCodigo(con);
        }

        /// <summary>
        /// All ten filter arguments are forwarded in the same order they arrive. Date range,
        /// client, card and cheque flags, note number and title are interpreted only inside
        /// DB_Duprec.listaDuprec.
        /// </summary>
        public List<CL_Duprec> listaDuprec(string situac, string ordem, int p_clicod, DateTime dataI, DateTime dataF, bool cartao,
            bool cheque, int dup_nota, long titulo, string con)
        {
            return DB_Duprec.listaDuprec(situac, ordem, p_clicod, dataI, dataF, cartao, cheque, dup_nota, titulo, con);
        }

        /// <summary>
        /// Receiving titles touches six groups of data: titles, title movements, interest
        /// movements, the receipt, general movements and payment forms. Each non-null list is
        /// normalised element by element, then everything goes to DB_Duprec.recebeDupCliente in a
        /// single call together with ch_cod and sql. The string that comes back is the data layer's
        /// result. There is no try/catch here, so an exception from normalisation or from the data
        /// layer reaches the caller directly.
        /// </summary>
        public static string recebeDupCliente(List<CL_Duprec> objListDuprec, List<CL_Movduprec> objListMovDup,
            List<CL_Movduprec> objListMovJuros,
            CL_ReciboDupl objRecibo, List<CL_Movim> objListMovim, List<CL_FormaPgto> objListPgto, int ch_cod, string sql, string con)
        {
            // A null list is skipped and handed on as null. Only lists that exist are walked.
            if (objListDuprec != null)
            {
                for (int i = 0; i < objListDuprec.Count; i++)
                {
                    // Each element is swapped in place, so the caller's own list now holds the
                    // objects returned by AtribuirValorPadrao. Any later use of that list by the
                    // caller sees the replaced elements.
                    objListDuprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprec[i]);
                }
            }

            if (objListMovDup != null)
            {
                for (int i = 0; i < objListMovDup.Count; i++)
                {
                    objListMovDup[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movduprec>(objListMovDup[i]);
                }
            }

            if (objListMovJuros != null)
            {
                for (int i = 0; i < objListMovJuros.Count; i++)
                {
                    objListMovJuros[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movduprec>(objListMovJuros[i]);
                }
            }

            // Unlike the lists, objRecibo is a single object, and reassigning it changes only this
            // method's parameter. The caller's variable keeps its earlier reference, but DB_Duprec
            // receives the returned object. This call is not guarded by a null check the way the
            // lists are.
            objRecibo = NG_Funcoes.AtribuirValorPadrao<CL_ReciboDupl>(objRecibo);

            if (objListMovim != null)
            {
                for (int i = 0; i < objListMovim.Count; i++)
                {
                    objListMovim[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movim>(objListMovim[i]);
                }
            }

            if (objListPgto != null)
            {
                for (int i = 0; i < objListPgto.Count; i++)
                {
                    objListPgto[i] = NG_Funcoes.AtribuirValorPadrao<CL_FormaPgto>(objListPgto[i]);
                }
            }

            // Argument order matches the signature, so the receipt sits between the interest list
            // and the movement list. Reordering either side would hand the wrong list type to the
            // data layer.
            return DB_Duprec.recebeDupCliente(objListDuprec, objListMovDup, objListMovJuros, objRecibo, objListMovim, objListPgto, ch_cod, sql, con);
        }

        /// <summary>
        /// Forwards the title number to DB_Duprec.buscaTitulos. The method does not filter or check
        /// the number first.
        /// </summary>
        public List<CL_Duprec> buscaTitulos(int titulo, string con)
        {
            return DB_Duprec.buscaTitulos(titulo, con);
        }

        /// <summary>
        /// Looks up one title by dupcod and dupparc through the data layer. The CL_Duprec that
        /// comes back, or its absence, is entirely up to DB_Duprec.
        /// </summary>
        public CL_Duprec buscaTituloTotMov(long dupcod, int dupparc, string con)
        {
            return DB_Duprec.buscaTituloTotMov(dupcod, dupparc, con);
        }

        /// <summary>
        /// Asks DB_Duprec for the pending items relative to the given date. The date is passed
        /// unchanged.
        /// </summary>
        public List<CL_Duprec> listaPendencias(DateTime data, string con)
        {
            return DB_Duprec.listaPendencias(data, con);
        }

        /// <summary>
        /// This report query takes thirty-one filter and paging values plus con. Each one is
        /// forwarded positionally. The paging values rowerperpage and row, and the sort string
        /// order, are applied only in DB_Duprec.listaContaReceb.
        /// </summary>
        public List<CL_Duprec> listaContaReceb(DateTime dataI, DateTime dataF, int vendI, int vendF, int bancoI, int bancoF,
            string operI, string operF, string operExc1, string operExc2, string operExc3, string operExc4,
            string ident, int clienteI, int clienteF, string ordem, string tipo, int centro, int pedido, bool cheque,
            bool cartao, int propI, int propF, int rowerperpage, int row, int filial, string order,
            string cgc, int ccustoExcluir, string perdido, string tpParticip, string con)
        {
            return DB_Duprec.listaContaReceb(dataI, dataF, vendI, vendF, bancoI, bancoF,
            operI, operF, operExc1, operExc2, operExc3, operExc4,
            ident, clienteI, clienteF, ordem, tipo, centro, pedido, cheque,
            cartao, propI, propF, rowerperpage, row, filial, order, cgc, ccustoExcluir, perdido, tpParticip, con);
        }

        /// <summary>
        /// Static pass-through. The list given in is the list handed to DB_Duprec, and the list it
        /// returns is whatever the data layer builds for printing receipts.
        /// </summary>
        public static List<CL_Duprec> buscaReciboImprimir(List<CL_Duprec> objListDuprec, string con)
        {
            return DB_Duprec.buscaReciboImprimir(objListDuprec, con);
        }

        /// <summary>
        /// Counts registered titles in a date range, client range, tipo, modelo and filial through
        /// DB_Duprec. The long result is returned as received.
        /// </summary>
        public static long contaTotalDuprecCadastrado(string con, DateTime dataI, DateTime dataF, int clicodi, int clicodf,
            string tipo, string modelo, int filial)
        {
            return DB_Duprec.contaTotalDuprecCadastrado(con, dataI, dataF, clicodi, clicodf, tipo, modelo, filial);
        }
        /// <summary>
        /// Single-title save. The value of altera chooses the operation: 0 inserts, 1 alters, 2
        /// deletes. The title is normalised first, then two preconditions are checked: dup_cod must
        /// be above zero, then dup_codcli must be above zero. A failed check returns a Portuguese
        /// message string instead of touching the database. Any exception inside the try is logged
        /// and its full text returned, so callers get a string in every case.
        /// </summary>
        public static string gravaDuprec(CL_Duprec objDuprec, int altera, string dalbetor, string sql, string con)
        {
            try
            {
                // This runs inside the try, so a failure while filling defaults is logged and
                // returned like a database error.
                objDuprec = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objDuprec);

                // Only dup_cod is tested at this step. A title with dup_cod 0 returns the message
                // below before dup_codcli is looked at.
                if (objDuprec.dup_cod > 0)
                {
                    if (objDuprec.dup_codcli > 0)
                    {
                        // Only the insert path receives sql. Alter and delete get just the object,
                        // dalbetor and con.
                        if (altera == 0)
                        {
                            return DB_Duprec.cadDuprec(objDuprec, dalbetor, sql, con);
                        }
                        else if (altera == 1)
                        {
                            return DB_Duprec.alteraDuprec(objDuprec, dalbetor, con);
                        }
                        else if (altera == 2)
                        {
                            return DB_Duprec.excluiDuprec(objDuprec, dalbetor, con);
                        }
                        else
                        {
                            // Any altera outside 0, 1 and 2, such as 3 or -1, lands here and
                            // returns a fixed contact message without any database call.
                            return "Entrar em contato com a Zentrix";
                        }
                    }
                    else
                    {
                        // Reached when dup_cod is positive but dup_codcli is 0 or negative. The
                        // title is not saved.
                        return "Preencher Participante";
                    }
                }
                else
                {
                    // Reached for dup_cod of 0 or below, whatever the other fields hold.
                    return "TÍTULO E PARCELA DEVEM SER MAIORES QUE ZERO";
                }
            }
            catch (Exception ex)
            {
                // The error is recorded through gravaErro before returning, so the log holds the
                // same text the caller receives.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The full exception text, stack trace included, comes back in the same string
                // result the data layer uses. A caller that only tests for a particular success
                // text will treat this as a failure.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Lets the user pick a return file and reads it as CNAB240 with the layout of the bank
        /// given by bco_numero. The result is the parsed return object on success. It is null when
        /// the dialog is cancelled, when the file was not read, or after an exception, so callers
        /// must handle null in all three cases.
        /// </summary>
        public static ArquivoRetornoCNAB240 importaRemessa240(CL_Bancos objBanco, OpenFileDialog openFileDialog, string con)
        {
            try
            {
                // The bank object is built before the dialog opens. If BoletoNet rejects
                // bco_numero, the exception is raised here, before the user sees a dialog, and
                // goes to the catch below.
                BoletoNet.Banco bccc = new Banco(objBanco.bco_numero);

                // Abrir Arquivo de Retorno
                openFileDialog.FileName = "";
                // The dialog is reconfigured on every call. A dialog reused across calls therefore
                // never keeps a previous title, filter or file name.
                openFileDialog.Title = "Selecione um arquivo de retorno";
                // Two filter entries: the first accepts .ret and .crt files together, the second
                // accepts any file. The first entry is the one selected by default.
                openFileDialog.Filter = "Arquivos de Retorno (*.ret;*.crt)|*.ret;*.crt|"
                                          + "Todos Arquivos (*.*)|*.*";
                
                // Any result other than OK, such as Cancel, goes to the final else and returns
                // null without a message.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ArquivoRetornoCNAB240 arquivoRetorno240 = null;


                    if (openFileDialog.CheckFileExists)
                    {
                        // A fresh return object is created for each import, so no records from an
                        // earlier file are carried over.
                        arquivoRetorno240 = new ArquivoRetornoCNAB240();
                        
                        // OpenFile gives a read stream on the chosen file, and BoletoNet parses it
                        // with the layout of bccc. A parse failure throws and is handled by the
                        // catch, not by the null check below.
                        arquivoRetorno240.LerArquivoRetorno(bccc,
                                                        openFileDialog.OpenFile());
                    }

                    // arquivoRetorno240 is null only when the branch above was skipped, i.e.
                    // with CheckFileExists switched off.
                    if (arquivoRetorno240 == null)
                    {
                        MessageBox.Show("Arquivo não processado!");
                        return null;
                    }
                    else
                        return arquivoRetorno240;
                }
                else
                {
                    // Cancelling returns null quietly. Only the not-processed case shows a
                    // message.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Logged first, then shown, then null returned. The user sees the full exception
                // text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Instance pass-through that lists a client's receivables for slip emission. clicod is
        /// forwarded unchanged.
        /// </summary>
        public List<CL_Duprec> listaContaRecebEmissaoBoleto(int clicod, string con)
        {
            return DB_Duprec.listaContaRecebEmissaoBoleto(clicod, con);
        }

        /// <summary>
        /// Same flow as importaRemessa240, but the file is parsed as CNAB400. The dialog settings,
        /// the null returns on cancel or error, and the error handling are identical.
        /// </summary>
        public static ArquivoRetornoCNAB400 importaRemessa(CL_Bancos objBanco, OpenFileDialog openFileDialog, string con)
        {
            try
            {
                // As in the CNAB240 import, an unusable bank number fails here before the dialog
                // is shown.
                BoletoNet.Banco bccc = new Banco(objBanco.bco_numero);

                // Abrir Arquivo de Retorno
                openFileDialog.FileName = "";
                openFileDialog.Title = "Selecione um arquivo de retorno";
                openFileDialog.Filter = "Arquivos de Retorno (*.ret;*.crt)|*.ret;*.crt|"
                                          + "Todos Arquivos (*.*)|*.*";

                // Any result other than OK leads to the null return at the end without a message.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ArquivoRetornoCNAB400 arquivoRetorno400 = null;


                    // The read happens only inside this branch. Otherwise arquivoRetorno400 stays
                    // null and the user is told the file was not processed.
                    if (openFileDialog.CheckFileExists)
                    {
                        arquivoRetorno400 = new ArquivoRetornoCNAB400();

                        // Parsing uses the CNAB400 layout of bccc. Errors propagate to the catch
                        // below.
                        arquivoRetorno400.LerArquivoRetorno(bccc,
                                                        openFileDialog.OpenFile());
                    }

                    // Null here means the read branch did not run. A file that was read but failed
                    // to parse never reaches this test, because the exception is raised first.
                    if (arquivoRetorno400 == null)
                    {
                        MessageBox.Show("Arquivo não processado!");
                        return null;
                    }
                    else
                        return arquivoRetorno400;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Maps a return occurrence code to Portuguese text for three bank numbers: 748, 237 and
        /// 756. The same code can mean different things per bank. For example, code 9 gives
        /// "Baixado Automaticamente via Arquivo" for 748 and 237 but "Baixa" for 756. Any bank or
        /// code not listed returns an empty string.
        /// </summary>
        public static string buscaDescricaoOcorrencia(int codigo, int bco_numero, string motivoRejeicao, string con)
        {
            try
            {
                // Literals such as 02, 08 and 09 below are ordinary decimal ints in C#, so codigo
                // 8 matches 08. The leading zero only mirrors the two-digit codes in the file.
                if (bco_numero == 748)
                {
                    // Only code 03 in this table uses motivoRejeicao. With motivoRejeicao "XY" it
                    // returns "Entrada Rejeitada - XY". Every other code ignores the argument.
                    if (codigo == 02)
                        return "Entrada Confirmada";
                    else if (codigo == 03)
                        return "Entrada Rejeitada - " + motivoRejeicao;
                    else if (codigo == 06)
                        return "Liquidação Normal";
                    else if (codigo == 07)
                        return "Intenção de Pagamento";
                    else if (codigo == 09)
                        return "Baixado Automaticamente via Arquivo";
                    else if (codigo == 10)
                        return "Baixado Conforme Instruções da Cooperativa de Crédito";
                    else if (codigo == 12)
                        return "Abatimento Concedido";
                    else if (codigo == 13)
                        return "Abatimento Cancelado";
                    else if (codigo == 14)
                        return "Vencimento Alterado";
                    else if (codigo == 15)
                        return "Liquidação em Cartório";
                    else if (codigo == 17)
                        return "Liquidação Após Baixa";
                    else if (codigo == 19)
                        return "Confirmação de Recebimento de Instrução de Protesto";
                    else if (codigo == 20)
                        return "Confirmação de Recebimento de Instrução de Sustação de Protesto";
                    else if (codigo == 23)
                        return "Entrada de Título em Cartório";
                    else if (codigo == 24)
                        return "Entrada Rejeitada por CEP Irregular";
                    else if (codigo == 27)
                        return "Baixa Rejeitada";
                    else if (codigo == 28)
                        return "Tarifa";
                    else if (codigo == 29)
                        return "Rejeição do Sacado";
                    else if (codigo == 30)
                        return "Alteração Rejeitada";
                    else if (codigo == 32)
                        return "Instrução Rejeitada";
                    else if (codigo == 33)
                        return "Confirmação de Pedido de Alteração de Outros Dados";
                    else if (codigo == 34)
                        return "Retirado de Cartório e Manutenção em Carteira";
                    else if (codigo == 35)
                        return "Aceite do Sacado";
                    else if (codigo == 78)
                        return "Confirmação de recebimento de pedido de negativação";
                    else if (codigo == 79)
                        return "Confirmação de recebimento de pedido de exclusão de negativação";
                    else if (codigo == 80)
                        return "Confirmação de entrada de negativação ";
                    else if (codigo == 81)
                        return "Entrada de negativação rejeitada ";
                    else if (codigo == 82)
                        return "Confirmação de exclusão de negativação";
                    else if (codigo == 83)
                        return "Exclusão de negativação rejeitada ";
                    else if (codigo == 84)
                        return "Exclusão de negativação por outros motivos";
                    else if (codigo == 85)
                        return "Ocorrência informacional por outros motivos ";
                }
                else if (bco_numero == 237)
                {
                    // This table never adds motivoRejeicao. Code 03 returns plain "Entrada
                    // Rejeitada" even when a reason is supplied.
                    if (codigo == 02)
                        return "Entrada Confirmada";
                    else if (codigo == 03)
                        return "Entrada Rejeitada";
                    else if (codigo == 06)
                        return "Liquidação Normal";
                    else if (codigo == 09)
                        return "Baixado Automaticamente via Arquivo";
                    else if (codigo == 10)
                        return "Baixado Conforme Instruções da Agência";
                    else if (codigo == 11)
                        return "Em Ser - Arquivo de Títulos Pendentes";
                    else if (codigo == 12)
                        return "Abatimento Concedido";
                    else if (codigo == 13)
                        return "Abatimento Cancelado";
                    else if (codigo == 14)
                        return "Vencimento Alterado";
                    else if (codigo == 15)
                        return "Liquidação em Cartório";
                    else if (codigo == 16)
                        return "Título Pago em Cheque";
                    else if (codigo == 17)
                        return "Liquidação Após Baixa";
                    else if (codigo == 18)
                        return "Acerto de Depositária";
                    else if (codigo == 19)
                        return "Confirmação de Recebimento de Instrução de Protesto";
                    else if (codigo == 20)
                        return "Confirmação de Recebimento de Instrução de Sustação de Protesto";
                    else if (codigo == 21)
                        return "Acerto do Controle do Participante";
                    else if (codigo == 22)
                        return "Título com Pagamento Cancelado";
                    else if (codigo == 23)
                        return "Entrada de Título em Cartório";
                    else if (codigo == 24)
                        return "Entrada Rejeitada por CEP Irregular";
                    else if (codigo == 25)
                        return "Confirmação Receb. Inst. de Protesto Falimentar";
                    else if (codigo == 27)
                        return "Baixa Rejeitada";
                    else if (codigo == 28)
                        return "Tarifa";
                    else if (codigo == 29)
                        return "Rejeição do Sacado";
                    else if (codigo == 30)
                        return "Alteração Rejeitada";
                    else if (codigo == 32)
                        return "Instrução Rejeitada";
                    else if (codigo == 33)
                        return "Confirmação de Pedido de Alteração de Outros Dados";
                    else if (codigo == 34)
                        return "Retirado de Cartório e Manutenção em Carteira";
                    else if (codigo == 35)
                        return "Desagendamento do Débito Automático";
                    else if (codigo == 40)
                        return "Estorno de Pagamento";
                    else if (codigo == 55)
                        return "Sustado Judicial";
                }
                // This test is a separate if, not an else-if. For 748 or 237 with an unlisted
                // code, control falls through to here, the test is false, and the method reaches
                // the empty-string return.
                if (bco_numero == 756)
                {
                    // The largest table. Codes 10, 16, 18, 21, 22, 31, 32 and 61 to 79 are absent,
                    // so they return "". Code 38 returns a text that ends mid-sentence, exactly as
                    // written.
                    if (codigo == 02)
                        return "Entrada Confirmada";
                    else if (codigo == 03)
                        return "Entrada Rejeitada";
                    else if (codigo == 04)
                        return "Transferência de Carteira/Entrada";
                    else if (codigo == 05)
                        return "Transferência de Carteira/Baixa";
                    else if (codigo == 06)
                        return "Liquidação";
                    else if (codigo == 07)
                        return "Confirmação do Recebimento de Instrução de Desconto";
                    else if (codigo == 08)
                        return "Confirmação do Recebimento do Cancelamento do Desconto";
                    else if (codigo == 09)
                        return "Baixa";
                    else if (codigo == 11)
                        return "Títulos em Carteira (Em Ser)";
                    else if (codigo == 12)
                        return "Confirmação de Recebimento de Instrução de Abatimento";
                    else if (codigo == 13)
                        return "Confirmação de Recebimento de Instrução de Cancelamento Abatimento";
                    else if (codigo == 14)
                        return "Confirmação de Recebimento de Instrução Alteração de Vencimento";
                    else if (codigo == 15)
                        return "Franco de Pagamento";
                    else if (codigo == 17)
                        return "Liquidação Após Baixa ou Liquidação Título Não Registrado";
                    else if (codigo == 19)
                        return "Confirmação de Recebimento de Instrução de Protesto";
                    else if (codigo == 20)
                        return "Confirmação de Recebimento de Instrução de Sustação/Cancelamento de Protesto";
                    else if (codigo == 23)
                        return "Remessa a Cartório (Aponte em Cartório)";
                    else if (codigo == 24)
                        return "Retirada de Cartório e Manutenção em Carteira";
                    else if (codigo == 25)
                        return "Protestado e Baixado (Baixa por Ter Sido Protestado)";
                    else if (codigo == 26)
                        return "Instrução Rejeitada";
                    else if (codigo == 27)
                        return "Confirmação do Pedido de Alteração de Outros Dados";
                    else if (codigo == 28)
                        return "Débito de Tarifas/Custas";
                    else if (codigo == 29)
                        return "Ocorr~encias do Pagador";
                    else if (codigo == 30)
                        return "Alteração de Dados Rejeitada";
                    else if (codigo == 33)
                        return "Confirmação da Alteração dos Dados do Rateio de Crédito";
                    else if (codigo == 34)
                        return "Confirmação do Cancelamento dos Dados do Rateio de Crédito";
                    else if (codigo == 35)
                        return "Confirmação do Desagendamento do Débito Automático";
                    else if (codigo == 36)
                        return "Confirmação de envio de e-mail/SMS";
                    else if (codigo == 37)
                        return "Envio de e-mail/SMS rejeitado";
                    else if (codigo == 38)
                        return "Confirmação de alteração do Prazo Limite de Recebimento (a data deve ser ";
                    else if (codigo == 39)
                        return "Confirmação de Dispensa de Prazo Limite de Recebimento";
                    else if (codigo == 40)
                        return "Confirmação da alteração do número do título dado pelo Beneficiário";
                    else if (codigo == 41)
                        return "Confirmação da alteração do número controle do Participante";
                    else if (codigo == 42)
                        return "Confirmação da alteração dos dados do Pagador";
                    else if (codigo == 43)
                        return "Confirmação da alteração dos dados do Pagador/Avalista";
                    else if (codigo == 44)
                        return "Título pago com cheque devolvido";
                    else if (codigo == 45)
                        return "Título pago com cheque compensado";
                    else if (codigo == 46)
                        return "Instrução para cancelar protesto confirmada";
                    else if (codigo == 47)
                        return "Instrução para protesto para fins falimentares confirmada";
                    else if (codigo == 48)
                        return "Confirmação de instrução de transferência de carteira/modalidade de cobrança";
                    else if (codigo == 49)
                        return "Alteração de contrato de cobrança";
                    else if (codigo == 50)
                        return "Título pago com cheque pendente de liquidação";
                    else if (codigo == 51)
                        return "Título DDA reconhecido pelo Pagador";
                    else if (codigo == 52)
                        return "Título DDA não reconhecido pelo Pagador";
                    else if (codigo == 53)
                        return "Título DDA recusado pelo CIP";
                    else if (codigo == 54)
                        return "Confirmação da Instrução de Baixa/Cancelamento de Título Negativado sem Protesto";
                    else if (codigo == 55)
                        return "Confirmação de Pedido de Dispensa de Multa";
                    else if (codigo == 56)
                        return "Confirmação do Pedido de Cobrança de Multa";
                    else if (codigo == 57)
                        return "Confirmação do Pedido de Alteração de Cobrança de Juros";
                    else if (codigo == 58)
                        return "Confirmação do Pedido de Alteração do Valor/Data de Desconto";
                    else if (codigo == 59)
                        return "Confirmação do Pedido de Alteração do Beneficiário do Título";
                    else if (codigo == 60)
                        return "Confirmação do Pedido de Dispensa de Juros de Mora";
                    else if (codigo == 80)
                        return "Confirmação da instrução de negativação";
                }
                // Fallback for every unmatched pair. For example, bank 341 with code 6 returns "",
                // and so does bank 748 with code 99.
                return "";
            }
            catch (Exception ex)
            {
                // The body only compares ints and returns literals, so this handler is mostly a
                // catch-all. If it runs, it logs, shows the error and still returns "".
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Static pass-through. It returns the data layer's answer for the nota, emissor and
        /// cliente triple.
        /// </summary>
        public static bool verificaNotaFornecedorHomologado(int nota, int emissor, int cliente, string con)
        {
            return DB_Duprec.verificaNotaFornecedorHomologado(nota, emissor, cliente, con);
        }

        /// <summary>
        /// Applies a processed bank return to the database. All four lists are normalised in place
        /// with AtribuirValorPadrao and then passed to DB_Duprec.atualizaRetornoBanco in one call.
        /// A null list is handed on as null. There is no try/catch here, so data layer exceptions
        /// reach the caller.
        /// </summary>
        public static string atualizaRetornoBanco(List<CL_Duprec> objListDuprec, List<CL_Movim> objListMovim,
            List<CL_Movduprec> objListMovDuprec, List<CL_Movduprec> objListMovJuros, string con)
        {
            //INICIANDO VALORES DE TODOS OS OBJETOS
            if (objListDuprec != null)
            {
                // Replacing the elements in place means the caller's list holds the normalised
                // objects after this call.
                for (int i = 0; i < objListDuprec.Count; i++)
                {
                    objListDuprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprec[i]);
                }
            }

            if (objListMovim != null)
            {
                for (int i = 0; i < objListMovim.Count; i++)
                {
                    objListMovim[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movim>(objListMovim[i]);
                }
            }

            if (objListMovDuprec != null)
            {
                for (int i = 0; i < objListMovDuprec.Count; i++)
                {
                    objListMovDuprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movduprec>(objListMovDuprec[i]);
                }
            }

            if (objListMovJuros != null)
            {
                for (int i = 0; i < objListMovJuros.Count; i++)
                {
                    objListMovJuros[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movduprec>(objListMovJuros[i]);
                }
            }

            // The result string is returned exactly as DB_Duprec produces it.
            return DB_Duprec.atualizaRetornoBanco(objListDuprec, objListMovim, objListMovDuprec, objListMovJuros, con);
        }
        /// <summary>
        /// Looks up one title by code, installment and client. The combination is passed unchanged.
        /// </summary>
        public CL_Duprec buscaTitulo(long dup_cod, Int32 dup_parc, int clicod, string con)
        {
            return DB_Duprec.buscaTitulo(dup_cod, dup_parc, clicod, con);
        }

        /// <summary>
        /// List overload of gravaDuprec. Unlike the single-object version, it does not check
        /// dup_cod or dup_codcli, has no try/catch and has no delete path.
        /// </summary>
        public static string gravaDuprec(List<CL_Duprec> objListDuprec, string sql, int altera, string con)
        {
            if (objListDuprec != null)
            {
                for (int i = 0; i < objListDuprec.Count; i++)
                {
                    objListDuprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprec[i]);
                }
            }

            // Only 0 means insert. Every other value, including 2, goes to alteraDuprec.
            if (altera == 0)
            {
                return DB_Duprec.cadDuprec(objListDuprec, sql, con);
            }
            else
            {
                return DB_Duprec.alteraDuprec(objListDuprec, sql, con);
            }
        }

        /// <summary>
        /// Opens the slip form for the given titles. Errors are logged and shown, nothing is
        /// returned, and the caller gets no sign of failure apart from the message box.
        /// </summary>
        public static void geraBoleto(CL_Bancos objBanco, CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, string caminho, string exibeMsg, string con)
        {
            try
            {
                NBoleto nBoleto = new NBoleto();
                // bco_numero is converted to text and parsed as a 16-bit value. A bank number
                // above 32767 throws an OverflowException, which the catch below logs and shows.
                nBoleto.CodigoBanco = Int16.Parse(objBanco.bco_numero.ToString());
                // The form's own ShowDialog overload receives the company, the titles, the bank,
                // the caminho path, the exibeMsg flag and con. What it does with them is defined
                // in NBoleto.
                nBoleto.ShowDialog(objEmpresa, objListDuprec, objBanco, caminho, exibeMsg, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Merges titles: the titles to settle, the new titles and the movement records are each
        /// normalised in place and then passed together with sql to DB_Duprec.juntaTitulo. The
        /// string returned is the data layer's. There is no try/catch, so exceptions go to the
        /// caller.
        /// </summary>
        public static string juntaTitulo(List<CL_Duprec> objListDuprecBaixar, List<CL_Duprec> objListDuprecNovo, 
            List<CL_Movduprec> objListMovduprec, string sql, string con)
        {
            if (objListDuprecBaixar != null)
            {
                for (int i = 0; i < objListDuprecBaixar.Count; i++)
                {
                    objListDuprecBaixar[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprecBaixar[i]);
                }
            }

            if (objListDuprecNovo != null)
            {
                for (int i = 0; i < objListDuprecNovo.Count; i++)
                {
                    objListDuprecNovo[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprecNovo[i]);
                }
            }

            if (objListMovduprec != null)
            {
                for (int i = 0; i < objListMovduprec.Count; i++)
                {
                    objListMovduprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movduprec>(objListMovduprec[i]);
                }
            }

            // All three lists go to the data layer in one call. Keeping the merge in a single call
            // lets DB_Duprec handle settling and creating together.
            return DB_Duprec.juntaTitulo(objListDuprecBaixar, objListDuprecNovo, objListMovduprec, sql, con);

        }

        /// <summary>
        /// Entry point for writing a remittance file. The bank number picks exactly one builder; a
        /// number with no branch does nothing and shows no message. tpCob and tpEmis are passed to
        /// every builder, but each builder uses them differently, and some ignore one or both.
        /// </summary>
        public static void geraRemessa(CL_Bancos objBanco, CL_Empresa objEmpresa, 
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, SaveFileDialog saveFileDialog)
        {
            try
            {

                // 756 and 104 end in GeraArquivoCNAB240. The other six numbers end in
                // GeraArquivoCNAB400.
                if (objBanco.bco_numero == 748)
                {
                    geraRemessaSicredi(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 237)
                {
                    geraRemessaBradesco(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 136)
                {
                    geraRemessaUnicred(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 41)
                {
                    geraRemessaBanrisul(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 341)
                {
                    geraRemessaItau(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 756)
                {
                    geraRemessaSicoob(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 1)
                {
                    geraRemessaBB(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
                else if (objBanco.bco_numero == 104)
                {
                    geraRemessaCaixa(objBanco, objEmpresa, objListDuprec, tpCob, tpEmis, con, saveFileDialog);
                }
            }
            catch (Exception ex)
            {
                // Each builder catches its own exceptions, so this handler only sees failures in
                // the branch tests themselves, such as a null objBanco.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB240 slips. The agency, agency digit, account, account digit and carteira are
        /// taken from the bank record, and the Cedente is created with them. Then one Boleto is
        /// made per title whose participant can be loaded, with protest, fine and interest
        /// instructions. Titles whose participant lookup fails are reported and left out of the
        /// file. The list then goes to GeraArquivoCNAB240 together with the original titles.
        /// </summary>
        private static void geraRemessaSicoob(CL_Bancos objBanco, CL_Empresa objEmpresa,
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                // Collects only the successfully built slips. Its count can be lower than
                // objListDuprec.Count when participant lookups fail.
                Boletos listBoletos = new Boletos();

                // A placeholder so that the first comparison inside the loop has an object to read
                // p_clicod from. After the first lookup it holds the last participant loaded.
                CL_Particip objParticip = new CL_Particip();

                // Fixed positions: characters 0 to 3 form the agency and character 5 is its digit,
                // with character 4 skipped. "1234-5" gives "1234" and "5". bco_agenc needs at
                // least six characters, or Substring throws and the catch ends the export.
                string agenciaTmp = objBanco.bco_agenc.Substring(0, 4);
                string agenciaDigitoTmp = objBanco.bco_agenc.Substring(5, 1);
                // Hyphens and slashes are removed before splitting. "12345-6" becomes "123456", so
                // the next two lines produce the account "12345" and the digit "6".
                string contaTmp = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim();
                // The digit must be read before the next line shortens contaTmp, or it would take the
                // last digit of the account body instead.
                string contaDigitoTmp = contaTmp.Substring(contaTmp.Length - 1, 1);
                contaTmp = contaTmp.Substring(0, contaTmp.Length - 1);
                // The same bco_posto value goes into the Cedente constructor, into
                // cedente.Carteira and into every boleto's Carteira.
                string carteiraTmp = objBanco.bco_posto;

                // This is the constructor form that takes the CNPJ, name, agency, agency digit,
                // account, account digit and carteira in that order. The geraRemessaCaixa path
                // uses the same form.
                Cedente cedente = new Cedente(objEmpresa.emp_cgc, objEmpresa.emp_nome, agenciaTmp, 
                    agenciaDigitoTmp, contaTmp, contaDigitoTmp, carteiraTmp);
                // The CNPJ text is appended to the name exactly as stored, punctuation included. A
                // name "X" with CNPJ "11.222.333/0001-44" becomes "X - CNPJ: 11.222.333/0001-44".
                cedente.Nome = cedente.Nome + " - CNPJ: " + objEmpresa.emp_cgc;
                // Only hyphens are removed from the cedent code here, so "1234-5" becomes "12345".
                // Slashes and spaces inside the value stay.
                cedente.Codigo = (objBanco.bco_cedent.Replace("-", "").Trim());
                cedente.Carteira = carteiraTmp;

                foreach (CLASSE.CL_Duprec item in objListDuprec)
                {
                    // dup_clibol, when not zero, names a different party to bill. With dup_codcli
                    // 120 and dup_clibol 0 the slip goes to 120; with dup_clibol 85 it goes to 85.
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    // The participant is reloaded only when the code changes from the previous
                    // title, or after a failed lookup left null. Titles sorted by client therefore
                    // need one lookup per client, while an alternating order looks the same client
                    // up repeatedly.
                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        // The placeholder created on the line above is replaced at once by the
                        // lookup result, which can be null. A null sends this title to the error
                        // message below.
                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        // dup_valor is converted with Convert.ToDecimal. The amount is taken as
                        // stored, and no rounding happens here.
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        boleto.Carteira = carteiraTmp;

                        // The last character of dup_nrbco is treated as its check digit and the
                        // rest as the number: "12345678" gives "1234567" and "8". An empty
                        // dup_nrbco throws here.
                        boleto.NossoNumero = item.dup_nrbco.Substring(0, item.dup_nrbco.Length - 1);
                        boleto.DigitoNossoNumero = item.dup_nrbco.Substring(item.dup_nrbco.Length - 1, 1);

                        // Code and installment are joined as text with no separator. dup_cod 1234
                        // with dup_parc 2 gives "12342".
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        // The billing street is used, with its own number, whenever p_endcob is
                        // not empty. Otherwise the main street and number are used, joined by ",
                        // ". The same fallback pattern repeats in every builder below.
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        // The complement falls back from the billing one to the main one. When
                        // both are empty it is "" and the address below gets nothing appended.
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != ""
                            ? objParticip.p_comend : "";
                        // Each field falls back on its own, so a slip can mix a billing
                        // neighbourhood with a main-address city if only some billing fields are
                        // filled.
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        // The billing CEP is tested with hyphens stripped, so a stored "-" counts
                        // as empty and p_cep is used. When the billing CEP is used, it keeps its
                        // original text, hyphen included.
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;
                        
                        Instrucao_Sicoob instrucao = null;

                        // Only the positive values 3, 4, 5, 10, 15 and 20 produce a protest
                        // instruction, passing the same number twice. Any other positive value,
                        // such as 7, adds no instruction at all. Zero or a negative value instead
                        // adds instruction 7 with 0.
                        if (item.dup_protes > 0)
                        {
                            if (item.dup_protes == 3)
                            {
                                instrucao = new Instrucao_Sicoob(3, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                            else if (item.dup_protes == 4)
                            {
                                instrucao = new Instrucao_Sicoob(4, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                            else if (item.dup_protes == 5)
                            {
                                instrucao = new Instrucao_Sicoob(5, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                            else if (item.dup_protes == 10)
                            {
                                instrucao = new Instrucao_Sicoob(10, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                            else if (item.dup_protes == 15)
                            {
                                instrucao = new Instrucao_Sicoob(15, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                            else if (item.dup_protes == 20)
                            {
                                instrucao = new Instrucao_Sicoob(20, item.dup_protes);
                                boleto.Instrucoes.Add(instrucao);
                            }
                        }
                        else
                        {
                            instrucao = new Instrucao_Sicoob(7, 0);
                            boleto.Instrucoes.Add(instrucao);
                        }

                        // The fine applies from the due date: PercMulta takes dup_multa as a
                        // decimal and DataMulta equals DataVencimento. A dup_multa of 2 gives
                        // PercMulta 2.
                        if (item.dup_multa > 0)
                        {
                            instrucao = new Instrucao_Sicoob(9999, item.dup_multa);
                            boleto.Instrucoes.Add(instrucao);
                            boleto.PercMulta = Convert.ToDecimal(item.dup_multa);
                            boleto.DataMulta = boleto.DataVencimento;
                        }
                        if (item.dup_mora > 0)
                        {
                            // bco_tpjuros "A" stores the title's rate in JurosMora. Any other
                            // value, including empty, stores it in PercJurosMora. Only one of the
                            // two fields is set for a given slip.
                            if (objBanco.bco_tpjuros == "A")
                            {
                                instrucao = new Instrucao_Sicoob(9997, item.dup_mora);
                                boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                                boleto.CodJurosMora = "1";//VALOR FIXO DIARIO
                            }
                            else
                            {
                                instrucao = new Instrucao_Sicoob(9998, item.dup_mora);
                                boleto.PercJurosMora = Convert.ToDecimal(item.dup_mora);
                                boleto.CodJurosMora = "2";//TAXA MENSAL
                            }

                            // Interest starts on the due date. boleto.tpjuros copies the bank
                            // setting so the library sees the same choice.
                            boleto.DataJurosMora = boleto.DataVencimento;

                            boleto.tpjuros = objBanco.bco_tpjuros;

                            boleto.Instrucoes.Add(instrucao);
                        }

                        // Modality "01" and 1 are written on every slip from this builder,
                        // whatever the title holds.
                        boleto.TipoModalidade = "01";
                        boleto.ModalidadeCobranca = (Int16)1;
                        
                        // These stamps change the caller's title objects in memory straight away.
                        // They reach the database only if GeraArquivoCNAB240 finishes writing and
                        // calls atualizaBoletos; if the user cancels the save, the objects stay
                        // stamped in memory but nothing is saved.
                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        // Each slip gets its own Banco object for 756, separate from the one
                        // passed to the file generator after the loop.
                        boleto.Banco = new BoletoNet.Banco(756);
                        EspecieDocumento especie = new EspecieDocumento(756, "2");
                        boleto.EspecieDocumento = especie;

                        boleto.Remessa = new Remessa();
                        boleto.Remessa.TipoDocumento = ("A");
                        // dup_sitbco is used both as the remittance occurrence code and as the
                        // slip's Situacao, so the title's bank status decides which operation the
                        // file line requests.
                        boleto.Remessa.CodigoOcorrencia = item.dup_sitbco;

                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        // The title is skipped and the loop goes on. Because the title remains in
                        // objListDuprec, it is still passed to GeraArquivoCNAB240, but it was
                        // never stamped.
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(756);

                // The original title list goes along so that the generator can save the stamped
                // titles once the file is written.
                GeraArquivoCNAB240(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                // Logged and shown; no file is written when the failure happens before the
                // generator call.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a CNAB240 remittance for bank numbers 756 and 104. The company folder gets a
        /// per-bank subfolder, created if needed, and the file name is built from bco_cedent, the
        /// month code and the day. After the user confirms the save, the slips are validated, the
        /// file is written, bco_remesa is raised in the bancos table and the titles are saved. A
        /// validation failure or a cancelled dialog leaves the database untouched.
        /// </summary>
        private static void GeraArquivoCNAB240(IBanco banco, Cedente cedente, Boletos listBoletos, System.Windows.Forms.SaveFileDialog saveFileDialog, CL_Bancos objBanco, List<CL_Duprec> objListBoleto, CL_Empresa objEmpresa, string con)
        {
            try
            {
                // The subfolder is appended with no separator, so emp_pasta must end in a
                // backslash for the new folder to land inside it.
                string pastaImprimir = objEmpresa.emp_pasta;
                string tipo = "";

                if (objBanco.bco_numero == 756)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        // CreateDirectory also creates any missing parent folders along the path.
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa");
                    }

                    // For any other bank number, pastaImprimir stays as emp_pasta and tipo stays
                    // empty.
                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa";
                }
                else if (objBanco.bco_numero == 104)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Caixa\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Caixa\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Caixa\\Remessa";
                }

                if (objBanco.bco_numero == 756)
                {
                    // The base name is bco_cedent, then the code that NG_Funcoes.codigoMes gives
                    // for the current month, then the two-digit day, such as "07". AddExtension
                    // appends ".rem" after the dialog closes.
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");
                    tipo = ".rem";
                }
                else if (objBanco.bco_numero == 104)
                {
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");
                    tipo = ".rem";
                }

                saveFileDialog.Filter = "Arquivos de Remessa (*" + tipo + ")|*" + tipo + ";|"
                + "Todos Arquivos (*.*)|*.*";
                saveFileDialog.InitialDirectory = pastaImprimir;
                saveFileDialog.DefaultExt = tipo;
                saveFileDialog.AddExtension = true;

                // A Cancel returns without writing the file, raising the counter or saving the
                // titles.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB240);

                    string message = string.Empty;

                    // Validation runs before anything is written. It receives the convenio as
                    // text, the slips and the current bco_remesa. Any problem is reported with the
                    // library's message, and the method returns before opening the file.
                    if (!arquivoRemessa.ValidarArquivoRemessa(cedente.Convenio.ToString(), banco, cedente, listBoletos, objBanco.bco_remesa, out message))
                    {
                        MessageBox.Show("Foram localizados inconsistências na validação da remessa!" + Environment.NewLine + message, "Teste", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The file is written to the stream the dialog opens. The same bco_remesa used
                    // in validation is written as the sequence number, and the titles were stamped
                    // with that same value.
                    arquivoRemessa.GerarArquivoRemessa("0", banco, cedente, listBoletos, saveFileDialog.OpenFile(), objBanco.bco_remesa);

                    // The counter is raised only after the file is written. The next export
                    // therefore uses the next number, while the titles just saved keep the number
                    // in this file. The statement is built from bco_cod and executed inside
                    // atualizaBoletos.
                    string sql = "UPDATE bancos SET bco_remesa = bco_remesa+1 WHERE bco_cod=" + objBanco.bco_cod;

                    // The counter update and the title updates go to the data layer in one call,
                    // along with every title in the original list.
                    DB_Duprec.atualizaBoletos(objListBoleto, sql, con);

                    MessageBox.Show("Arquivo gerado com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown here. Unlike the builders, nothing is passed to
                // gravaErro.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips from titles and participants using a ContaBancaria built from the
        /// bank record. This builder adds a protest instruction but no fine or interest, takes the
        /// document type from tpEmis, and strips a prefix and the check digit from each nosso
        /// número.
        /// </summary>
        private static void geraRemessaItau(CL_Bancos objBanco, CL_Empresa objEmpresa, 
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                // Separators are removed and the agency keeps all its characters. Its last
                // character is also copied to DigitoAgencia, so "1234-5" gives Agencia "12345" and
                // digit "5".
                contaBancaria.Agencia = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                contaBancaria.DigitoAgencia = contaBancaria.Agencia.Substring(contaBancaria.Agencia.Length - 1, 1);
                // The account is cleaned the same way and split at its last character: "12345-6"
                // gives Conta "12345" and DigitoConta "6".
                contaBancaria.DigitoConta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1, 1);
                contaBancaria.Conta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(0, objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1);

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                // Slashes, dots and hyphens are removed, so "11.222.333/0001-44" becomes
                // "11222333000144".
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        // Set on each pass, always to the same account number, because the shared
                        // Cedente object is referenced by every slip.
                        cedente.Codigo = contaBancaria.Conta;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        boleto.VariacaoCarteira = objBanco.bco_posto;
                        // The first three characters and the last one are dropped: "1091234567"
                        // gives "123456". dup_nrbco needs at least four characters, or Substring
                        // throws and the whole export stops.
                        boleto.NossoNumero = item.dup_nrbco.Substring(3, item.dup_nrbco.Length - 4);
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        // Client code, a hyphen and the document number: client 120 with document
                        // "12342" gives "120-12342".
                        boleto.NumeroControle = objParticip.p_clicod.ToString() + "-" + boleto.NumeroDocumento;
                        boleto.Carteira = objBanco.bco_posto;
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        Instrucao_Itau instrucao = null;

                        // Any positive dup_protes adds the same instruction, 9 with 5. The title's
                        // own day count is not used.
                        if (item.dup_protes > 0)
                        {
                            instrucao = new Instrucao_Itau(9, 5);
                            boleto.Instrucoes.Add(instrucao);
                        }

                        EspecieDocumento especie = new EspecieDocumento(341, "1");
                        boleto.EspecieDocumento = especie;

                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;


                        boleto.Banco = new BoletoNet.Banco(341);
                        boleto.Remessa = new Remessa();
                        // tpEmis "2" gives document type "08". Any other value, including empty,
                        // gives "06".
                        boleto.Remessa.TipoDocumento = tpEmis == "2" ? "08" : "06";
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        // Unlike the other builders, the message does not include the client code,
                        // and the title is left out of the file.
                        MessageBox.Show("Não foi possível buscar os dados do participante", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                BoletoNet.Banco bccc = new Banco(341);

                // Titles skipped above still travel in objListDuprec to the generator, without
                // stamps.
                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips with the same ContaBancaria split as geraRemessaItau, plus a
        /// numeric convenio. Protest days and the fine rate come from the bank record rather than
        /// from the title, while interest uses the title's dup_mora.
        /// </summary>
        private static void geraRemessaBanrisul(CL_Bancos objBanco, CL_Empresa objEmpresa, 
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                contaBancaria.Agencia = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                contaBancaria.DigitoAgencia = contaBancaria.Agencia.Substring(contaBancaria.Agencia.Length - 1, 1);
                contaBancaria.DigitoConta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1, 1);
                contaBancaria.Conta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(0, objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1);

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;
                // bco_conven must be a valid integer text; an empty or non-numeric value throws a
                // FormatException here, and the catch ends the export before any slip is built.
                cedente.Convenio = Convert.ToInt64(objBanco.bco_conven);

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        // The raw bco_cedent is used as the code, hyphens included.
                        cedente.Codigo = objBanco.bco_cedent;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        boleto.VariacaoCarteira = objBanco.bco_posto;
                        // dup_nrbco goes in whole, with no digit split.
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.NumeroControle = objParticip.p_clicod.ToString() + "-" + boleto.NumeroDocumento;
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        BoletoNet.Instrucao_Banrisul instrucao = null;

                        // A positive dup_protes adds instruction 9 with the bank's bco_dprot days.
                        // Zero or below adds instruction 23 with 0, so every slip carries exactly
                        // one of the two.
                        if (item.dup_protes > 0)
                        {
                            instrucao = new BoletoNet.Instrucao_Banrisul(9, objBanco.bco_dprot);
                            boleto.Instrucoes.Add(instrucao);
                        }
                        else
                        {
                            instrucao = new BoletoNet.Instrucao_Banrisul(23, 0);
                            boleto.Instrucoes.Add(instrucao);
                        }
                        // The test reads the title's dup_multa, but the instruction value and
                        // PercMulta both come from the bank's bco_multa. A title with dup_multa 1
                        // on a bank with bco_multa 2 is sent with 2.
                        if (item.dup_multa > 0)
                        {
                            instrucao = new BoletoNet.Instrucao_Banrisul(18, objBanco.bco_multa, "");
                            boleto.Instrucoes.Add(instrucao);
                            boleto.PercMulta = Convert.ToDecimal(objBanco.bco_multa);
                        }
                        if (item.dup_mora > 0)
                        {
                            // The third argument passes bco_tpjuros on to the instruction.
                            // JurosMora always takes the title's rate, and CodJurosMora is "1"
                            // only for "B"; every other value, including "A", gives "0".
                            instrucao = new BoletoNet.Instrucao_Banrisul(20, item.dup_mora, objBanco.bco_tpjuros);
                            boleto.Instrucoes.Add(instrucao);
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                            if (objBanco.bco_tpjuros == "B")
                            {
                                boleto.CodJurosMora = "1";
                            }
                            else
                            {
                                boleto.CodJurosMora = "0";
                            }
                        }

                        EspecieDocumento especie = new EspecieDocumento(41, "2");
                        boleto.EspecieDocumento = especie;
                        // Modality "40" is written on every slip from this builder.
                        boleto.TipoModalidade = "40";
                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        boleto.Banco = new BoletoNet.Banco(41);
                        boleto.Remessa = new Remessa();
                        // Same rule as geraRemessaItau: tpEmis "2" gives "08", anything else gives
                        // "06".
                        boleto.Remessa.TipoDocumento = tpEmis == "2" ? "08" : "06";
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        //DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(41);

                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips. It always adds a base instruction and can add protest, fine,
        /// interest and an early-payment discount. Carteira comes from tpCob, and the agency is
        /// split into number and digit.
        /// </summary>
        private static void geraRemessaUnicred(CL_Bancos objBanco, CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                // Separators are removed before the digit is read on the next line, so "1234-5" is
                // first cleaned to "12345".
                contaBancaria.Agencia = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                contaBancaria.DigitoAgencia = contaBancaria.Agencia.Substring(contaBancaria.Agencia.Length - 1, 1);
                // The agency digit is read on the line above, before this truncation; swapping the two
                // lines would take the wrong character. "12345" gives agency "1234" and digit "5".
                contaBancaria.Agencia = contaBancaria.Agencia.Substring(0, contaBancaria.Agencia.Length - 1);
                contaBancaria.DigitoConta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1, 1);
                contaBancaria.Conta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(0, objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1);

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;
                // As in geraRemessaBanrisul, a non-numeric bco_conven throws here and ends the
                // export.
                cedente.Convenio = Convert.ToInt64(objBanco.bco_conven);

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        cedente.Codigo = objBanco.bco_cedent;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        // tpCob "R" gives carteira "3". Any other value, including empty, gives
                        // "1".
                        boleto.Carteira = tpCob == "R" ? "3" : "1";
                        boleto.VariacaoCarteira = objBanco.bco_posto;
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.NumeroControle = objParticip.p_clicod.ToString() + "-" + boleto.NumeroDocumento;
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        // Instruction 1 with 0 is added first on every slip built here, ahead of
                        // any optional instruction.
                        BoletoNet.Instrucao_Unicred instrucao = new BoletoNet.Instrucao_Unicred(1, 0);
                        boleto.Instrucoes.Add(instrucao);

                        if (item.dup_protes > 0)
                        {
                            // The instruction uses the bank's bco_dprot days, while
                            // NumeroDiasProtesto takes the title's dup_protes. The two can differ
                            // on the same slip.
                            instrucao = new BoletoNet.Instrucao_Unicred(9, objBanco.bco_dprot);
                            boleto.Instrucoes.Add(instrucao);
                            boleto.NumeroDiasProtesto = item.dup_protes;
                        }
                        if (item.dup_multa > 0)
                        {
                            // The instruction carries the bank's bco_multa as a percentage, while
                            // ValorMulta takes the title's dup_multa.
                            instrucao = new BoletoNet.Instrucao_Unicred(901, objBanco.bco_multa, AbstractInstrucao.EnumTipoValor.Percentual);
                            boleto.Instrucoes.Add(instrucao);
                            boleto.ValorMulta = Convert.ToDecimal(item.dup_multa);
                        }
                        if (item.dup_mora > 0)
                        {
                            // "A" sends dup_mora as a fixed amount. Any other bco_tpjuros sends it
                            // as a percentage. JurosMora gets dup_mora either way.
                            if (objBanco.bco_tpjuros == "A")
                            {
                                instrucao = new BoletoNet.Instrucao_Unicred(900, item.dup_mora, AbstractInstrucao.EnumTipoValor.Fixo);
                            }
                            else
                            {
                                instrucao = new BoletoNet.Instrucao_Unicred(900, item.dup_mora, AbstractInstrucao.EnumTipoValor.Percentual);
                            }

                            boleto.Instrucoes.Add(instrucao);
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                        }
                        // An unset DateTime prints as "01/01/0001" under day-month or month-day
                        // short date formats, so a title without a discount date skips this block.
                        // A real date adds instruction 313 with dup_vldescbol as the discount
                        // amount and dup_dtdesc as its date.
                        if (item.dup_dtdesc.ToShortDateString() != "01/01/0001")
                        {
                            instrucao = new BoletoNet.Instrucao_Unicred(313, item.dup_vldescbol);
                            boleto.ValorDescontoAntecipacao = Convert.ToDecimal(item.dup_vldescbol);
                            boleto.DataDesconto = item.dup_dtdesc;
                            boleto.Instrucoes.Add(instrucao);
                        }

                        // "A" is kept. Every other value, including empty, becomes "B".
                        if (objBanco.bco_tpjuros == "A")
                        {
                            boleto.TipoJuros = "A";
                        }
                        else
                        {
                            boleto.TipoJuros = "B";
                        }

                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        boleto.Banco = new BoletoNet.Banco(136);
                        // The species code here is the text "DM", while the other CNAB400 builders
                        // pass numeric or single-letter codes.
                        EspecieDocumento especie = new EspecieDocumento(136, "DM");
                        boleto.EspecieDocumento = especie;

                        boleto.Remessa = new Remessa();
                        boleto.Remessa.TipoDocumento = "A";
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        //DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(136);

                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }

            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips. The agency digit is fixed, the convenio is optional,
        /// VariacaoCarteira comes from tpEmis, and protest, fine and interest each use the title's
        /// own values.
        /// </summary>
        private static void geraRemessaBradesco(CL_Bancos objBanco, CL_Empresa objEmpresa, 
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                contaBancaria.Agencia = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                // The agency is kept whole after cleaning and its digit is always "0", whatever
                // the record holds.
                contaBancaria.DigitoAgencia = "0";
                contaBancaria.DigitoConta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1, 1);
                contaBancaria.Conta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(0, objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1);

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;
                // An empty bco_conven gives 0. Any other text must parse as a 32-bit int or the
                // export stops here.
                cedente.Convenio = objBanco.bco_conven != "" ? Convert.ToInt32(objBanco.bco_conven) : 0;

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        cedente.Codigo = objBanco.bco_cedent;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        boleto.Carteira = objBanco.bco_posto;
                        // tpEmis is copied verbatim into VariacaoCarteira. Carteira comes from
                        // bco_posto on the line above.
                        boleto.VariacaoCarteira = tpEmis;
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        Instrucao_Bradesco instrucao = null;

                        if (item.dup_protes > 0)
                        {
                            // The constructor receives 81 and the title's protest days. Codigo is
                            // then set to 81 again explicitly.
                            instrucao = new Instrucao_Bradesco((Int32)81, item.dup_protes);
                            instrucao.Codigo = 81;
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_multa > 0)
                        {
                            // PercMulta and the 901 instruction both take the title's dup_multa.
                            boleto.PercMulta = Convert.ToDecimal(item.dup_multa);
                            instrucao = new Instrucao_Bradesco(901, item.dup_multa);
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_mora > 0)
                        {
                            // JurosMora and the 900 instruction both take the title's dup_mora.
                            // Codigo is set to 900 after construction.
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                            instrucao = new Instrucao_Bradesco(900, item.dup_mora);
                            instrucao.Codigo = 900;
                            boleto.Instrucoes.Add(instrucao);
                        }

                        EspecieDocumento especie = new EspecieDocumento(237, "1");
                        boleto.EspecieDocumento = especie;
                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        boleto.Banco = new BoletoNet.Banco(237);
                        // This builder sets no Remessa.TipoDocumento, so the slip keeps whatever
                        // Remessa has by default.
                        boleto.Remessa = new Remessa();
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        //DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(237);

                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips with a fixed agency digit and no convenio. Carteira comes from
        /// tpCob, and the protest days, fine rate and interest rate come from the title.
        /// </summary>
        private static void geraRemessaSicredi(CL_Bancos objBanco, CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                contaBancaria.Agencia = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                // As in geraRemessaBradesco, the agency digit is always "0" and the cleaned agency
                // is kept whole.
                contaBancaria.DigitoAgencia = "0";
                contaBancaria.DigitoConta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1, 1);
                contaBancaria.Conta = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim()
                    .Substring(0, objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim().Length - 1);

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        cedente.Codigo = objBanco.bco_cedent;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        // tpCob "R" gives carteira "3", anything else "1", and bco_posto becomes
                        // the variation.
                        boleto.Carteira = tpCob == "R" ? "3" : "1";
                        boleto.VariacaoCarteira = objBanco.bco_posto;
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        BoletoNet.Instrucao_Sicredi instrucao = null;

                        if (item.dup_protes > 0)
                        {
                            // Protest uses instruction 9 with the title's dup_protes days.
                            instrucao = new BoletoNet.Instrucao_Sicredi(9, item.dup_protes);
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_multa > 0)
                        {
                            // PercMulta and instruction 901 take the title's fine. JurosMora and
                            // instruction 900 below take its interest rate.
                            boleto.PercMulta = Convert.ToDecimal(item.dup_multa);
                            instrucao = new BoletoNet.Instrucao_Sicredi(901, item.dup_multa);
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_mora > 0)
                        {
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                            instrucao = new BoletoNet.Instrucao_Sicredi(900, item.dup_mora);
                            boleto.Instrucoes.Add(instrucao);
                        }

                        // TipoJuros is set on every slip, even one with no interest: "A" is kept,
                        // anything else becomes "B".
                        if (objBanco.bco_tpjuros == "A")
                        {
                            boleto.TipoJuros = "A";
                        }
                        else
                        {
                            boleto.TipoJuros = "B";
                        }

                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        boleto.Banco = new BoletoNet.Banco(748);
                        // Species "A" and remittance document type "A" are fixed for every slip
                        // from this builder.
                        EspecieDocumento especie = new EspecieDocumento(748, "A");
                        boleto.EspecieDocumento = especie;
                        boleto.Remessa = new Remessa();
                        boleto.Remessa.TipoDocumento = "A";
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {//DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(748);

                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB400 slips. Both agency and account are split into number and digit, and
        /// carteira and variation are cut from fixed positions of bco_posto. Protest, fine and
        /// interest use Instrucao_BancoBrasil with the title's values.
        /// </summary>
        private static void geraRemessaBB(CL_Bancos objBanco, CL_Empresa objEmpresa, List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                ContaBancaria contaBancaria = new ContaBancaria();
                string agenciaTmp = objBanco.bco_agenc.Replace("-", "").Replace("/", "").Trim();
                // The digit is taken from the cleaned agency before the next line shortens it.
                // "1234-5" cleans to "12345", giving "1234" and "5".
                string agenciaDigitoTmp = agenciaTmp.Substring(agenciaTmp.Length - 1, 1);
                agenciaTmp = agenciaTmp.Substring(0, agenciaTmp.Length - 1);
                contaBancaria.Agencia = agenciaTmp;
                contaBancaria.DigitoAgencia = agenciaDigitoTmp;
                string contaTmp = objBanco.bco_conta.Replace("-", "").Replace("/", "").Trim();
                // Same split as the agency: "12345-6" becomes "123456", giving account "12345" and
                // digit "6".
                string contaDigitoTmp = contaTmp.Substring(contaTmp.Length - 1, 1);
                contaTmp = contaTmp.Substring(0, contaTmp.Length - 1);
                contaBancaria.DigitoConta = contaDigitoTmp;
                contaBancaria.Conta = contaTmp;

                Cedente cedente = new Cedente();
                cedente.ContaBancaria = contaBancaria;
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                cedente.Nome = objEmpresa.emp_nome;
                // bco_conven must parse as a 64-bit integer, or the export stops before any slip
                // is built.
                cedente.Convenio = Convert.ToInt64(objBanco.bco_conven);

                CL_Particip objParticip = new CL_Particip();
                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        cedente.Codigo = objBanco.bco_cedent;
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        // The first two characters are the carteira and everything from index 3
                        // onward is the variation; the character at index 2 is skipped. "17-019"
                        // gives "17" and "019". bco_posto needs at least three characters.
                        boleto.Carteira = objBanco.bco_posto.Substring(0, 2);
                        boleto.VariacaoCarteira = objBanco.bco_posto.Substring(3);
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        boleto.Remessa = new Remessa();
                        boleto.Remessa.TipoDocumento = "A";

                        // Declared here and assigned only near the end of the block, just before
                        // it is put on the slip.
                        EspecieDocumento especie;
                        if (item.dup_protes > 0)
                        {
                            // Instruction 6 carries the title's protest days both in the
                            // constructor and in QuantidadeDias.
                            Instrucao_BancoBrasil instrucao = new Instrucao_BancoBrasil(6, item.dup_protes);
                            instrucao.QuantidadeDias = item.dup_protes;
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_multa > 0)
                        {
                            // Instruction 35 sends the fine as a percentage, and PercMulta takes
                            // the same dup_multa.
                            Instrucao_BancoBrasil instrucao2 = new Instrucao_BancoBrasil(35, item.dup_multa,
                                AbstractInstrucao.EnumTipoValor.Percentual);
                            instrucao2.QuantidadeDias = 1;//Por ser percentual
                            boleto.PercMulta = Convert.ToDecimal(item.dup_multa);
                            boleto.Instrucoes.Add(instrucao2);
                        }
                        if (item.dup_mora > 0)
                        {
                            Instrucao_BancoBrasil instrucao3;

                            // "A" sends the interest as a fixed amount and any other setting as a
                            // percentage, both under instruction 998 with one day.
                            if (objBanco.bco_tpjuros == "A")
                            {
                                instrucao3 = new Instrucao_BancoBrasil(998,
                                    item.dup_mora, AbstractInstrucao.EnumTipoValor.Fixo);
                            }
                            else
                            {
                                instrucao3 = new Instrucao_BancoBrasil(998, item.dup_mora,
                                    AbstractInstrucao.EnumTipoValor.Percentual);
                            }
                            
                            instrucao3.QuantidadeDias = 1;
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                            boleto.Instrucoes.Add(instrucao3);
                        }

                        // Set for every slip, with or without interest: "A" stays "A" and anything
                        // else becomes "B".
                        if (objBanco.bco_tpjuros == "A")
                        {
                            boleto.TipoJuros = "A";
                        }
                        else
                        {
                            boleto.TipoJuros = "B";
                        }

                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        // Species and Banco are attached after all instructions, and Situacao
                        // copies dup_sitbco as in the other builders.
                        boleto.Banco = new BoletoNet.Banco(1);
                        especie = new EspecieDocumento(1, "A");
                        boleto.EspecieDocumento = especie;
                        boleto.Situacao = item.dup_sitbco;

                        listBoletos.Add(boleto);
                    }
                    else
                    {//DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(1);

                GeraArquivoCNAB400(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds CNAB240 slips. The Cedente is created from the account split and the bco_coop
        /// value, and its code, digit and convenio are derived from bco_cedent. Each slip gets a
        /// fixed base protest instruction, plus optional protest, fine and interest entries reusing
        /// Instrucao_BancoBrasil with the same codes as geraRemessaBB.
        /// </summary>
        private static void geraRemessaCaixa(CL_Bancos objBanco, CL_Empresa objEmpresa,
            List<CL_Duprec> objListDuprec, string tpCob, string tpEmis, string con, System.Windows.Forms.SaveFileDialog saveFileDialog)
        {
            try
            {
                Boletos listBoletos = new Boletos();

                CL_Particip objParticip = new CL_Particip();

                // The agency is used as stored, with no cleaning, and the agency digit passed to
                // the constructor is empty.
                string agencia = objBanco.bco_agenc;
                string agDigito = "";

                // Only hyphens are removed before the split; Count() on a string counts its
                // characters, like Length. "12345-6" gives account "12345" and digit "6".
                string conta = objBanco.bco_conta.Replace("-", "").Substring(0, objBanco.bco_conta.Replace("-", "").Count() - 1);
                string contaDigito = objBanco.bco_conta.Replace("-", "").Substring(objBanco.bco_conta.Replace("-", "").Count() - 1, 1);
                // bco_coop goes into the constructor's last position, the one the other
                // constructor call fills with the carteira.
                string operacao = objBanco.bco_coop;
                // This long text combines name, CNPJ, street, number, city and state. It is used
                // only in the constructor, because cedente.Nome is set to emp_nome a few lines
                // below.
                string nomeCedente = objEmpresa.emp_nome + " - " + objEmpresa.emp_cgc + " - " + objEmpresa.emp_ende + ", " +
                    objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est;

                Cedente cedente = new Cedente(objEmpresa.emp_cgc, nomeCedente, agencia, agDigito, conta, contaDigito, operacao);
                // "123456-7" is cleaned to "1234567", giving Codigo "123456" and digit 7.
                // DigitoCedente is parsed as an int, so a non-digit last character throws a
                // FormatException.
                cedente.Codigo = objBanco.bco_cedent.Replace("-", "").Substring(0, objBanco.bco_cedent.Replace("-", "").Count() - 1);
                cedente.DigitoCedente = Convert.ToInt32(objBanco.bco_cedent.Replace("-", "").Substring(objBanco.bco_cedent.Replace("-", "").Count() - 1, 1));
                cedente.DigCedente = cedente.DigitoCedente.ToString();
                cedente.CPFCNPJ = objEmpresa.emp_cgc.Replace("/", "").Replace(".", "").Replace("-", "").Trim();
                // Replaces the long name passed to the constructor with the plain company name.
                cedente.Nome = objEmpresa.emp_nome;

                foreach (CL_Duprec item in objListDuprec)
                {
                    int codCli = item.dup_clibol == 0 ? item.dup_codcli : item.dup_clibol;

                    if (objParticip == null || codCli != objParticip.p_clicod)
                    {
                        objParticip = new CL_Particip();

                        objParticip = DB_Particip.buscarParticip(codCli.ToString(), con);
                    }
                    if (objParticip != null)
                    {
                        // This runs on every title and puts the raw bco_cedent, hyphen included,
                        // into cedente.Codigo, replacing the value set before the loop. The split digit
                        // stays in DigitoCedente and DigCedente.
                        cedente.Codigo = objBanco.bco_cedent;
                        // Recomputed on each pass from the same bco_cedent, so the convenio equals
                        // the code without its digit: "123456-7" gives 123456.
                        cedente.Convenio = Convert.ToInt64(objBanco.bco_cedent.Replace("-", "").Substring(0, objBanco.bco_cedent.Replace("-", "").Count() - 1));
                        Boleto boleto = new Boleto();
                        boleto.Cedente = cedente;
                        boleto.DataProcessamento = item.dup_emis;
                        boleto.DataVencimento = item.dup_vcto;
                        boleto.ValorBoleto = Convert.ToDecimal(item.dup_valor);
                        // The first two characters are the carteira and the rest is the variation;
                        // no character is skipped here, unlike geraRemessaBB. "1401" gives "14"
                        // and "01".
                        boleto.Carteira = objBanco.bco_posto.Substring(0, 2);
                        boleto.VariacaoCarteira = objBanco.bco_posto.Substring(2);
                        boleto.NossoNumero = item.dup_nrbco;
                        boleto.NumeroDocumento = item.dup_cod.ToString() + item.dup_parc.ToString();
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        string enderecoTmp = objParticip.p_endcob != "" ? objParticip.p_endcob + ", " + objParticip.p_nrcob : objParticip.p_ende + ", " + objParticip.p_nr;
                        string complTmp = objParticip.p_complcob != "" ? objParticip.p_complcob : objParticip.p_comend != "" ? objParticip.p_comend : "";
                        string bairroTmp = objParticip.p_bairocob != "" ? objParticip.p_bairocob : objParticip.p_bairro;
                        string cidadeTmp = objParticip.p_cidcob != "" ? objParticip.p_cidcob : objParticip.p_cida;
                        string cepTmp = objParticip.p_cepcob.Replace("-", "").Trim() != "" ? objParticip.p_cepcob : objParticip.p_cep;
                        string estTmp = objParticip.p_estcob != "" ? objParticip.p_estcob : objParticip.p_est;

                        // The Sacado built a few lines above is replaced here. The address fields are
                        // filled only after this line, so they land on the object that is kept.
                        boleto.Sacado = new Sacado(objParticip.p_cgc, objParticip.p_nome);
                        boleto.Sacado.Endereco.End = enderecoTmp;
                        boleto.Sacado.Endereco.End += complTmp != "" ? ", " + complTmp : "";
                        boleto.Sacado.Endereco.Bairro = bairroTmp;
                        boleto.Sacado.Endereco.Cidade = cidadeTmp;
                        boleto.Sacado.Endereco.CEP = cepTmp;
                        boleto.Sacado.Endereco.UF = estTmp;

                        boleto.Remessa = new Remessa();
                        // This value is replaced by "1" further down, before the boleto is added,
                        // so only the later assignment takes effect.
                        boleto.Remessa.TipoDocumento = "A";

                        Instrucao_Caixa instrucaoPadrao = new Instrucao_Caixa(9, 5);//Protestar apos 5 dias do vencimento
                        boleto.Instrucoes.Add(instrucaoPadrao);

                        // This protest entry is added in addition to the base instruction, so a
                        // title with dup_protes above zero carries two protest-related
                        // instructions.
                        if (item.dup_protes > 0)
                        {
                            Instrucao_BancoBrasil instrucao = new Instrucao_BancoBrasil(6, item.dup_protes);
                            instrucao.QuantidadeDias = item.dup_protes;
                            boleto.Instrucoes.Add(instrucao);
                        }
                        if (item.dup_multa > 0)
                        {
                            // The fine is sent as a percentage under code 35 with one day, and
                            // PercMulta keeps the same value.
                            Instrucao_BancoBrasil instrucao2 = new Instrucao_BancoBrasil(35, item.dup_multa,
                                AbstractInstrucao.EnumTipoValor.Percentual);
                            instrucao2.QuantidadeDias = 1;//Por ser percentual
                            boleto.PercMulta = Convert.ToDecimal(item.dup_multa);
                            boleto.Instrucoes.Add(instrucao2);
                        }
                        if (item.dup_mora > 0)
                        {
                            Instrucao_BancoBrasil instrucao3;

                            // The "A" setting makes the interest a fixed amount, otherwise a
                            // percentage; both use code 998 with one day and set JurosMora.
                            if (objBanco.bco_tpjuros == "A")
                            {
                                instrucao3 = new Instrucao_BancoBrasil(998,
                                    item.dup_mora, AbstractInstrucao.EnumTipoValor.Fixo);
                            }
                            else
                            {
                                instrucao3 = new Instrucao_BancoBrasil(998, item.dup_mora,
                                    AbstractInstrucao.EnumTipoValor.Percentual);
                            }

                            
                            instrucao3.QuantidadeDias = 1;
                            boleto.JurosMora = Convert.ToDecimal(item.dup_mora);
                            boleto.Instrucoes.Add(instrucao3);
                        }
                        if (objBanco.bco_tpjuros == "A")
                        {
                            boleto.TipoJuros = "A";
                        }
                        else
                        {
                            boleto.TipoJuros = "B";
                        }
                        // This assignment wins over the "A" set above.
                        boleto.Remessa.TipoDocumento = "1";
                        item.dup_remesa = objBanco.bco_remesa;
                        item.dup_dtrem = DateTime.Now;

                        // No EspecieDocumento is set in this builder, so the slip keeps the
                        // library's default species.
                        boleto.Banco = new BoletoNet.Banco(104);

                        listBoletos.Add(boleto);
                    }
                    else
                    {
                        //DUP_CLIBOL
                        MessageBox.Show("Não foi possível buscar os dados do Sacado Código: " + codCli, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                BoletoNet.Banco bccc = new Banco(104);

                // Goes to the CNAB240 generator, which picks this bank's folder and a ".rem" name
                // for bank number 104.
                GeraArquivoCNAB240(bccc, cedente, listBoletos, saveFileDialog, objBanco, objListDuprec, objEmpresa, con);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CNAB400 counterpart of GeraArquivoCNAB240. It picks a per-bank folder under emp_pasta,
        /// builds a bank-specific base name, and for three bank numbers probes for an unused
        /// extension so that several files on one day do not overwrite each other. Then it
        /// validates, writes, raises bco_remesa and saves the titles, the same sequence as the
        /// CNAB240 path.
        /// </summary>
        private static void GeraArquivoCNAB400(IBanco banco, Cedente cedente, Boletos listBoletos, System.Windows.Forms.SaveFileDialog saveFileDialog, CL_Bancos objBanco, List<CL_Duprec> objListBoleto, CL_Empresa objEmpresa, string con)
        {
            try
            {
                // As in the CNAB240 path, the subfolder is concatenated directly, so emp_pasta
                // needs a trailing backslash.
                string pastaImprimir = objEmpresa.emp_pasta;
                string tipo = "";

                if (objBanco.bco_numero == 748)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Sicredi\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        // CreateDirectory also builds any missing parent folders and does nothing
                        // if the folder is already there.
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Sicredi\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Sicredi\\Remessa";
                }
                else if (objBanco.bco_numero == 237)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Bradesco\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Bradesco\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Bradesco\\Remessa";
                }
                else if (objBanco.bco_numero == 136)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Unicred\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Unicred\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Unicred\\Remessa";
                }
                else if (objBanco.bco_numero == 41)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Banrisul\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Banrisul\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Banrisul\\Remessa";
                }
                else if (objBanco.bco_numero == 341)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Itau\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Itau\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Itau\\Remessa";
                }
                else if (objBanco.bco_numero == 756)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Sicoob\\Remessa";
                }
                else if (objBanco.bco_numero == 422)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\Safra\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\Safra\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\Safra\\Remessa";
                }
                else if (objBanco.bco_numero == 1)
                {
                    if (System.IO.File.Exists(pastaImprimir + "Zentrix\\Boletos\\BB\\Remessa") == true)
                    {
                        objBanco = new NG_Bancos().buscaBanco(748, "CODBANCO", "S", con);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(pastaImprimir + "Zentrix\\Boletos\\BB\\Remessa");
                    }

                    pastaImprimir = pastaImprimir + "Zentrix\\Boletos\\BB\\Remessa";
                }

                // Only 748, 237, 136, 41, 341 and 1 get a file name here. For any other number,
                // FileName keeps its previous value and tipo stays empty.
                if (objBanco.bco_numero == 748)
                {
                    // Base name: bco_cedent, the month code from NG_Funcoes.codigoMes, and the
                    // two-digit day.
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");

                    // Extensions are tried in order .crm, .rm2 through .rm10, and the first one
                    // with no existing file wins. If today's .crm already exists but .rm2 does
                    // not, the new file gets ".rm2".
                    if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".crm") == false)
                    {
                        tipo = ".crm";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm2") == false)
                    {
                        tipo = ".rm2";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm3") == false)
                    {
                        tipo = ".rm3";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm4") == false)
                    {
                        tipo = ".rm4";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm5") == false)
                    {
                        tipo = ".rm5";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm6") == false)
                    {
                        tipo = ".rm6";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm7") == false)
                    {
                        tipo = ".rm7";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm8") == false)
                    {
                        tipo = ".rm8";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm9") == false)
                    {
                        tipo = ".rm9";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd") + ".rm10") == false)
                    {
                        // When all ten names already exist, no branch matches, tipo stays empty
                        // and the filter falls back to an empty pattern.
                        tipo = ".rm10";
                    }
                }
                else if (objBanco.bco_numero == 237)
                {
                    // "CB" followed by the two-digit day, the two-digit month and the last two
                    // digits of the year.
                    saveFileDialog.FileName = "CB" + DateTime.Now.ToString("dd") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("yyyy").Substring(2, 2);

                    // The probe uses the name just set, starting at ".rem" and moving on through
                    // .rm2 to .rm10.
                    if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rem") == false)
                    {
                        tipo = ".rem";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm2") == false)
                    {
                        tipo = ".rm2";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm3") == false)
                    {
                        tipo = ".rm3";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm4") == false)
                    {
                        tipo = ".rm4";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm5") == false)
                    {
                        tipo = ".rm5";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm6") == false)
                    {
                        tipo = ".rm6";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm7") == false)
                    {
                        tipo = ".rm7";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm8") == false)
                    {
                        tipo = ".rm8";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm9") == false)
                    {
                        tipo = ".rm9";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm10") == false)
                    {
                        tipo = ".rm10";
                    }
                }
                else if (objBanco.bco_numero == 136)
                {
                    // No probing for this number: the extension is always ".rem", so a second file
                    // on the same day gets the same default name.
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");
                    tipo = ".rem";
                }
                else if (objBanco.bco_numero == 41)
                {
                    // Same base name as the 748 branch, but probing starts with ".rem" instead of
                    // ".crm".
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");

                    if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rem") == false)
                    {
                        tipo = ".rem";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm2") == false)
                    {
                        tipo = ".rm2";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm3") == false)
                    {
                        tipo = ".rm3";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm4") == false)
                    {
                        tipo = ".rm4";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm5") == false)
                    {
                        tipo = ".rm5";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm6") == false)
                    {
                        tipo = ".rm6";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm7") == false)
                    {
                        tipo = ".rm7";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm8") == false)
                    {
                        tipo = ".rm8";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm9") == false)
                    {
                        tipo = ".rm9";
                    }
                    else if (File.Exists(pastaImprimir + "\\" + saveFileDialog.FileName + ".rm10") == false)
                    {
                        tipo = ".rm10";
                    }
                }
                else if (objBanco.bco_numero == 341)
                {
                    // Single ".rem" name with no probing, as for 136 and 1.
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");
                    tipo = ".rem";
                }
                else if (objBanco.bco_numero == 1)
                {
                    saveFileDialog.FileName = objBanco.bco_cedent + NG_Funcoes.codigoMes(DateTime.Now) + DateTime.Now.ToString("dd");
                    tipo = ".rem";
                }

                // The filter shows the chosen extension first, with "All files" second.
                saveFileDialog.Filter = "Arquivos de Remessa (*" + tipo + ")|*" + tipo + ";|"
                + "Todos Arquivos (*.*)|*.*";
                saveFileDialog.InitialDirectory = pastaImprimir;
                saveFileDialog.DefaultExt = tipo;
                saveFileDialog.AddExtension = true;

                // A cancelled save leaves the file unwritten, the counter unchanged and the titles
                // unsaved.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB400);

                    string message = string.Empty;

                    // The convenio is passed as text. For builders that never set it, this is the
                    // Cedente's default value.
                    if (!arquivoRemessa.ValidarArquivoRemessa(cedente.Convenio.ToString(), banco, cedente, listBoletos, objBanco.bco_remesa, out message))
                    {
                        MessageBox.Show("Foram localizados inconsistências na validação da remessa!" + Environment.NewLine + message, "Teste", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The sequence number written into the file is the current bco_remesa, the
                    // same value stamped on the titles.
                    arquivoRemessa.GerarArquivoRemessa("0", banco, cedente, listBoletos, saveFileDialog.OpenFile(), objBanco.bco_remesa);

                    // Raised by one after a successful write, so the next export moves on to the
                    // next number.
                    string sql = "UPDATE bancos SET bco_remesa = bco_remesa+1 WHERE bco_cod=" + objBanco.bco_cod;

                    // The counter update and every title in the original list go to the data layer
                    // together.
                    DB_Duprec.atualizaBoletos(objListBoleto, sql, con);

                    MessageBox.Show("Arquivo gerado com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, and nothing is logged.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the id DB_Duprec finds for the given title, as received.
        /// </summary>
        public static int buscaIDDuprec(CL_Duprec objDuprec, string con)
        {
            return DB_Duprec.buscaIDDuprec(objDuprec, con);
        }
        /// <summary>
        /// Returns the data layer's int result for the order number, with no interpretation here.
        /// </summary>
        public static int verificaDuplicataPedido(int pedido, string con)
        {
            return DB_Duprec.verificaDuplicataPedido(pedido, con);
        }
        /// <summary>
        /// True or false straight from DB_Duprec for the given duplicate number.
        /// </summary>
        public static bool verificaDuplicataExiste(long dupl, string con)
        {
            return DB_Duprec.verificaDuplicataExiste(dupl, con);
        }
    }
}
