/*
 * Polls a folder for files written by an external TEF process and an external service-status
 * process, and turns their contents into results for the caller. buscaRetornoTef reads a keyed
 * response file: VENDA fills the CL_Movtef fields and receipt texts, then inserts or updates the
 * record through NG_Movtef; CONFIRMACAO reads only the confirmation code; any other tipo parses
 * into a new record that is returned without being saved. When the file is missing, each branch
 * sleeps, adds to the elapsed time and calls itself again, asking the user whether to keep waiting
 * once tempoespera is reached. buscaRetornoStatusServico waits for a "-sta.xml" status file and
 * falls back to a "-sta.err" text file. Both methods block the calling thread with Thread.Sleep
 * and show modal MessageBox dialogs.
 */
using System;
using System.IO;
using CLASSE;
using BANCO;
using System.Windows.Forms;
using System.Xml;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        //Recebe o retorno do TEF de VENDA, CONFIRMAÇÃO e RELATORIO
        public static CL_Movtef buscaRetornoTef(int tempoespera, int time, String arquivo, String tipo, CL_Movnf objMovnf, CL_FormaPgto objPgto, CL_Movtef objMovtef, CL_Empresa objEmpresa, String con)
        {
            // Any exception in any branch is logged, shown to the user and turned into a null
            // return. This includes a non-numeric count field or a CONFIRMACAO call made with a
            // null objMovtef, so callers must treat null as "no usable result".
            try
            {
                // The tipo comparisons are exact and case-sensitive, so any value other than
                // "VENDA" or "CONFIRMACAO" (including lower-case spellings) takes the generic
                // report branch at the end.
                if (tipo == "VENDA")
                {
                    // The stale-request cleanup runs only for a company whose emp_cgc equals this
                    // exact string. Because it sits before the polling, it runs again on every
                    // recursive retry.
                    if (objEmpresa.emp_cgc == "11.111.111/0001-11")
                    {
                        //Grava log TEF
                        NG_Funcoes.gravaLogTef(objEmpresa, "Vai aguardar 3s e excluir o arquivo da req caso ainda exista");

                        // Derives the request file path from the response path. For example
                        // "C:\tef\resp\intpos.sts" becomes "C:\tef\req\intpos.001". String.Replace
                        // changes every occurrence, so "resp" or ".sts" anywhere else in the path
                        // is rewritten too.
                        String arq = arquivo.Replace("resp", "req").Replace(".sts", ".001");
                        if (File.Exists(arq))
                        {
                            // The 3 s pause happens only when the request file still exists;
                            // deletion follows without a second existence check.
                            System.Threading.Thread.Sleep(3000);
                            File.Delete(arq);

                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Arquivo excluido");
                        }
                        else
                        {
                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Nao havia arquivo para exclusão");
                        }
                    }

                    // tipoRel keeps the 000-000 value that decides between saving and waiting.
                    // corte is the number of the next receipt line expected, and total is the
                    // declared line count. k is the declared size of the summarized receipt, and
                    // k2 is the index of the next 711 line to take.
                    string linha;
                    String tipoRel = "";
                    String cliente_via = "";
                    int i = 0, corte = 0, total = 0, k = 0, k2 = 0;

                    //Grava log TEF
                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai verificar retorno de venda");

                    // If the response file is absent, control goes to the retry logic further
                    // down.
                    if (File.Exists(arquivo))
                    {
                        //Grava log TEF
                        NG_Funcoes.gravaLogTef(objEmpresa, "Existe o arquivo de retorno. Irá realizar a leitura");

                        // A caller may pass null on the first attempt; the new record then has
                        // t_id 0, which later selects an insert rather than an update.
                        if (objMovtef == null)
                            objMovtef = new CL_Movtef();

                        // The receipt texts are rebuilt from the file on every read.
                        CL_Movtef vazio = new CL_Movtef();
                        // Only the three receipt strings are reset. Parsed fields and t_id keep
                        // their previous values, so a retry after an "ADM" response updates the
                        // same row and does not append the receipt text twice.
                        objMovtef.t_recresumido = vazio.t_recresumido;
                        objMovtef.t_crecibo = vazio.t_crecibo;
                        objMovtef.t_creciboestab = vazio.t_creciboestab;

                        //SE O ARQUIVO EXISTIR
                        //Lê o arquivo
                        using (StreamReader sr = new StreamReader(arquivo))
                        {
                            // Each line is expected as a 7-character key such as "012-000",
                            // followed by three characters that are skipped, with the value
                            // starting at index 10.
                            while ((linha = sr.ReadLine()) != null)
                            {
                                // Padding keeps Substring(0, 7) from throwing on blank or short
                                // lines. A line that matches a key but has fewer than 10
                                // characters still makes Substring(10, ...) throw, and that ends
                                // in the catch block.
                                if (linha.Length < 7)
                                    linha = linha.PadRight(7, ' ');

                                // The else-if chain assigns at most one field per line. The
                                // receipt collectors below are separate ifs, so they also see
                                // lines that matched here. A repeated key overwrites the earlier
                                // value.
                                if (linha.Substring(0, 7) == "000-000")
                                {
                                    //Busca o tipo do retorno
                                    tipoRel = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "001-000")
                                {
                                    //Busca o ID Transação
                                    objMovtef.t_identificacao = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "009-000")
                                {
                                    //Busca o Código de Autorização
                                    objMovtef.t_autorizado = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "010-000")
                                {
                                    //Busca a adquirente
                                    objMovtef.t_adquirente = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "010-002")
                                {
                                    //Busca a bandeira
                                    objMovtef.t_band = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "601-000")
                                {
                                    //Busca a bandeira
                                    objMovtef.t_band = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "012-000")
                                {
                                    //Busca o NSU
                                    objMovtef.t_nsu = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "013-000")
                                {
                                    //Busca o CAUT
                                    objMovtef.t_caut = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "027-000")
                                {
                                    //Busca o controle
                                    objMovtef.t_controle = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "028-000")
                                {
                                    // Convert.ToInt32 throws on a non-numeric count, which ends
                                    // the whole read in the catch block.
                                    objMovtef.t_lintotal = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                    total = objMovtef.t_lintotal;

                                    if (objEmpresa.parametros.p_modtef == "G" || objEmpresa.parametros.p_modtef == "S")
                                    {
                                        objMovtef.t_lincorte = objMovtef.t_lintotal;
                                        corte = 1;
                                    }
                                }

                                else if (linha.Substring(0, 7) == "028-001")
                                {
                                    objMovtef.t_lincorte = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                    corte = objMovtef.t_lincorte + 1;
                                }

                                else if (linha.Substring(0, 7) == "029-005" && objPgto.f_codsefaz == 17 && objEmpresa.parametros.p_modtef == "S")
                                {
                                    //Busca o código da via do cliente, tratado apenas para SITEF
                                    cliente_via = linha.Substring(10, linha.Length - 10).Replace("\"", "").Trim();
                                }

                                else if (linha.Substring(0, 7) == "030-000")
                                {
                                    //Busca a MENSAGEM de retorno
                                    objMovtef.t_motivo = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "521-001")
                                {
                                    //Passa o CAUT atual para o NSU
                                    objMovtef.t_nsu = objMovtef.t_caut;

                                    //Busca o CAUT do documento fiscal
                                    objMovtef.t_caut = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "600-000")
                                {
                                    //Busca o documento fiscal do operador
                                    objMovtef.t_cnpjpag = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "710-000")
                                {
                                    //Busca a quantidade de linhas do relatório resumido
                                    k = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                    // The summarized receipt is matched from 711-001 upward.
                                    k2 = 1;
                                }

                                // Only mode G builds the summarized receipt. k2 advances only on
                                // an exact match, so the 711 lines must appear in order. If
                                // 711-003 comes before 711-002, it is skipped and is never matched
                                // afterwards. k acts only as an on/off flag, not as an upper
                                // bound.
                                if (k > 0 && objEmpresa.parametros.p_modtef == "G")
                                {
                                    string cmd = "711-" + k2.ToString("000");
                                    if (linha.Substring(0, 7) == cmd)
                                    {
                                        objMovtef.t_recresumido = objMovtef.t_recresumido + linha.Substring(10, linha.Length - 10) + "\n";
                                        k2 = k2 + 1;
                                    }
                                }

                                //Verifica se os cortes existem e se ele é menor ou igual ao numero total de linhas
                                if (objMovtef.t_lincorte > 0 && objMovtef.t_lintotal > 0 && corte <= total)
                                {
                                    // Modes E and S take the customer receipt from 029-NNN lines,
                                    // and every other mode takes it from 713-NNN lines. In both
                                    // cases the matching is sequential, as with the 711 lines, and
                                    // stops once corte passes total.
                                    if (objEmpresa.parametros.p_modtef == "E" || objEmpresa.parametros.p_modtef == "S")
                                    {
                                        string cmd02 = "029-" + corte.ToString("000");
                                        if (linha.Substring(0, 7) == cmd02)
                                        {
                                            objMovtef.t_crecibo = objMovtef.t_crecibo + linha.Substring(10, linha.Length - 10) + "\n";
                                            corte = corte + 1;
                                        }
                                    }
                                    else
                                    {
                                        string cmd02 = "713-" + corte.ToString("000");
                                        if (linha.Substring(0, 7) == cmd02)
                                        {
                                            objMovtef.t_crecibo = objMovtef.t_crecibo + linha.Substring(10, linha.Length - 10) + "\n";
                                            corte = corte + 1;
                                        }
                                    }
                                }

                                // Every 715 line is appended in file order, with no count or
                                // sequence check.
                                if (linha.Substring(0, 4) == "715-")
                                {
                                    objMovtef.t_creciboestab = objMovtef.t_creciboestab + linha.Substring(10, linha.Length - 10) + "\n";
                                }

                                i++;
                            }

                            sr.Close();

                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Finalizou a leitura do arquivo");

                            // In mode S the summarized and establishment receipts are replaced by
                            // the customer receipt, discarding anything gathered from 711 or 715
                            // lines.
                            if (objEmpresa.parametros.p_modtef == "S")
                            {
                                objMovtef.t_creciboestab = objMovtef.t_crecibo;
                                objMovtef.t_recresumido = objMovtef.t_crecibo;

                                // With payment code 17 and no CAUT in the file, the 029-005 value
                                // stands in for both CAUT and NSU. cliente_via is filled only in
                                // mode S with code 17, otherwise it stays empty.
                                if (objPgto.f_codsefaz == 17)
                                {
                                    if (objMovtef.t_caut == null || objMovtef.t_caut == "")
                                    {
                                        objMovtef.t_caut = cliente_via;
                                        objMovtef.t_nsu = cliente_via;
                                    }
                                }
                            }

                            // An "ADM" response is not saved; the method keeps polling and rereads
                            // the file. A file with no 000-000 line leaves tipoRel empty and is
                            // saved like any other sale.
                            if (tipoRel != "ADM")
                            {
                                //Ajustes para salvar o movtef
                                objMovtef.t_data = DateTime.Now;
                                // t_hora is stored as text in the short-time format of the current
                                // culture.
                                objMovtef.t_hora = DateTime.Now.ToShortTimeString();
                                // These values link the TEF record to the fiscal note and the
                                // payment being processed, so both objMovnf and objPgto must be
                                // non-null here.
                                objMovtef.t_doc = objMovnf.nf_nota;
                                objMovtef.t_serie = objMovnf.nf_serie;
                                objMovtef.t_moddoc = objMovnf.nf_moddoc;
                                objMovtef.t_clicod = objMovnf.nf_clicod;
                                objMovtef.t_doccli = objMovnf.nf_cgc;
                                objMovtef.t_formapgt = objPgto.f_codsefaz;
                                objMovtef.t_vlrpago = objPgto.f_vlrtot;
                                // Every save, insert or update, resets the record to not
                                // validated.
                                objMovtef.t_validado = "N";

                                String resultado = "";
                                // A zero t_id means the record has not been stored yet, so it is
                                // inserted; otherwise the existing row is updated.
                                if (objMovtef.t_id == 0)
                                {
                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai gravar o movtef");

                                    resultado = NG_Movtef.gravaTef(objMovtef, con);

                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Movtef salvo");
                                }
                                else
                                {
                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai alterar o movtef");

                                    resultado = NG_Movtef.alteraTef(objMovtef, con);

                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Movtef alterado");
                                }

                                //Verifica se deu tudo certo no processo
                                if (resultado.Substring(0, 2) == "OK")
                                {
                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Movtef retorno OK");

                                    // An insert is expected to answer "OK - <id>". For example "OK
                                    // - 152" gives t_id 152, so a later call with the same object
                                    // updates that row. A result shorter than two characters makes
                                    // the preceding Substring throw, which leads to the catch
                                    // block.
                                    if (objMovtef.t_id == 0)
                                        objMovtef.t_id = Convert.ToInt32(resultado.Replace("OK - ", ""));

                                    return objMovtef;
                                }
                                // Any result not starting with "OK" is shown verbatim as an error
                                // and the sale gets no record.
                                MessageBox.Show(resultado, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                            else
                            {
                                // The "ADM" case waits with the same retry scheme as a missing
                                // file.
                                if (time < tempoespera)
                                {
                                    // time counts seconds in steps of 5 to match the 5000 ms
                                    // sleep. With tempoespera 30, the calls made at 5, 10, ..., 30
                                    // give six retries (about 30 s) before the prompt. Each retry
                                    // is a nested call, so the stack grows with the wait.
                                    time = time + 5;
                                    System.Threading.Thread.Sleep(5000);
                                    return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                                }
                                else
                                {
                                    //Grava log TEF
                                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai mostrar mensagem de aguardar mais tempo no tipo 'Venda' depois de ter encontrado o arquivo resp");

                                    if (MessageBox.Show("Ainda não obteve retorno do TEF. Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        //Grava log TEF
                                        NG_Funcoes.gravaLogTef(objEmpresa, "Clicou em Sim para aguardar");

                                        // Choosing Yes restarts the counter, giving another full
                                        // tempoespera window.
                                        time = 0;
                                        System.Threading.Thread.Sleep(5000);
                                        return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                                    }
                                    else
                                    {
                                        //Grava log TEF
                                        NG_Funcoes.gravaLogTef(objEmpresa, "Clicou em Não para aguardar");

                                        // Choosing No abandons the wait; nothing is saved and the
                                        // caller gets null.
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The response file has not appeared yet; the same 5-second retry and
                        // prompt apply.
                        if (time < tempoespera)
                        {
                            time = time + 5;
                            System.Threading.Thread.Sleep(5000);
                            return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                        }
                        else
                        {
                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Vai mostrar a mensagem de aguardar mais tempo no tipo 'Venda' depois de não ter encontrado o arquivo resp");

                            if (MessageBox.Show("Ainda não obteve retorno do TEF. Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //Grava log TEF
                                NG_Funcoes.gravaLogTef(objEmpresa, "Clicou em Sim para aguardar");

                                time = 0;
                                System.Threading.Thread.Sleep(5000);
                                return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                            }
                            else
                            {
                                //Grava log TEF
                                NG_Funcoes.gravaLogTef(objEmpresa, "Clicou em Não para aguardar");

                                return null;
                            }
                        }
                    }
                }
                else if (tipo == "CONFIRMACAO")
                {
                    //Grava log TEF
                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai verificar o retorno de confirmação");

                    // The confirmation branch uses the objMovtef passed in and does not save it.
                    if (File.Exists(arquivo))
                    {
                        //Grava log TEF
                        NG_Funcoes.gravaLogTef(objEmpresa, "Existe o arquivo. Irá realizar a leitura");

                        string linha;
                        //SE O ARQUIVO EXISTIR
                        //Lê o arquivo
                        using (StreamReader sr = new StreamReader(arquivo))
                        {
                            while ((linha = sr.ReadLine()) != null)
                            {
                                if (linha.Length < 7)
                                    linha = linha.PadRight(7, ' ');

                                // Only the 000-000 value is read; if the key repeats, the last one
                                // wins. If the file has no such line, t_confirma keeps its
                                // previous value.
                                if (linha.Substring(0, 7) == "000-000")
                                {
                                    //Busca o retorno da confirmação
                                    objMovtef.t_confirma = linha.Substring(10, linha.Length - 10);
                                }
                            }
                            sr.Close();

                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Fim da leitura. Irá retornar o movtef");

                            // The record is returned as soon as the file has been read, whatever
                            // t_confirma contains.
                            return objMovtef;
                        }
                    }
                    else
                    {
                        // The confirmation file is polled with the same 5 s step as the sale.
                        if (time < tempoespera)
                        {
                            time = time + 5;
                            System.Threading.Thread.Sleep(5000);
                            return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                        }
                        else
                        {
                            //Grava log TEF
                            NG_Funcoes.gravaLogTef(objEmpresa, "Vai mostrar a mensagem de aguardar mais tempo no tipo 'Confirmação' depois de ter encontrado o arquivo resp");

                            // There is no option to keep waiting here. The user is told the
                            // transaction is pending, and t_confirma is set to "CNF" so a non-null
                            // record is still returned.
                            MessageBox.Show("Ainda não obteve retorno da confirmação do TEF. Transação se encontra PENDENTE. Favor confirmar posteriormente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objMovtef.t_confirma = "CNF";
                            return objMovtef;
                        }
                    }
                }
                else
                {
                    //Grava log TEF
                    NG_Funcoes.gravaLogTef(objEmpresa, "Vai verificar o arquivo do outro tipo diferente de 'venda' e 'confirmação'");

                    // The report branch parses into a fresh record and never stores it. It has no
                    // equivalents of the 601-000, 029-005 and 521-001 handling of the sale branch.
                    string linha = "";
                    int i = 0, corte = 0, total = 0, k = 0, k2 = 0;

                    if (File.Exists(arquivo))
                    {
                        //SE O ARQUIVO EXISTIR
                        //Lê o arquivo
                        using (StreamReader sr = new StreamReader(arquivo))
                        {
                            // The objMovtef argument is replaced, so fields from any earlier
                            // record, including t_id, are not carried over.
                            objMovtef = new CL_Movtef();

                            while ((linha = sr.ReadLine()) != null)
                            {
                                if (linha.Length < 7)
                                    linha = linha.PadRight(7, ' ');

                                if (linha.Substring(0, 7) == "000-000")
                                {
                                    linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "001-000")
                                {
                                    //Busca o ID Transação
                                    objMovtef.t_identificacao = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "009-000")
                                {
                                    //Busca o Código de Autorização
                                    objMovtef.t_autorizado = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "010-000")
                                {
                                    //Busca a adquirente
                                    objMovtef.t_adquirente = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "010-002")
                                {
                                    //Busca a bandeira
                                    objMovtef.t_band = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "012-000")
                                {
                                    //Busca o NSU
                                    objMovtef.t_nsu = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "013-000")
                                {
                                    //Busca o CAUT
                                    objMovtef.t_caut = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "027-000")
                                {
                                    //Busca o controle
                                    objMovtef.t_controle = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "028-000")
                                {
                                    //Busca o total de linhas
                                    objMovtef.t_lintotal = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                    // total bounds the sequential receipt collection below,
                                    // exactly as in the sale branch.
                                    total = objMovtef.t_lintotal;

                                    if (objEmpresa.parametros.p_modtef == "G" || objEmpresa.parametros.p_modtef == "S")
                                    {
                                        objMovtef.t_lincorte = objMovtef.t_lintotal;
                                        corte = 1;
                                    }
                                }

                                else if (linha.Substring(0, 7) == "028-001")
                                {
                                    //Busca a linha de corte
                                    if (objMovtef.t_lincorte == 0)
                                    {
                                        objMovtef.t_lincorte = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                        corte = objMovtef.t_lincorte + 1;
                                    }
                                }

                                else if (linha.Substring(0, 7) == "030-000")
                                {
                                    //Busca a MENSAGEM de retorno
                                    objMovtef.t_motivo = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "600-000")
                                {
                                    //Busca o documento fiscal do operador
                                    objMovtef.t_cnpjpag = linha.Substring(10, linha.Length - 10);
                                }

                                else if (linha.Substring(0, 7) == "710-000")
                                {
                                    //Busca a quantidade de linhas do relatório resumido
                                    k = Convert.ToInt32(linha.Substring(10, linha.Length - 10));
                                    k2 = 1;
                                }

                                // The summarized receipt follows the same in-order 711 matching as
                                // in the sale branch, and applies only in mode G.
                                if (k > 0 && objEmpresa.parametros.p_modtef == "G")
                                {
                                    string cmd = "711-" + k2.ToString("000");
                                    if (linha.Substring(0, 7) == cmd)
                                    {
                                        objMovtef.t_recresumido = objMovtef.t_recresumido + linha.Substring(10, linha.Length - 10) + "\n";
                                        k2 = k2 + 1;
                                    }
                                }

                                //Verifica se os cortes existem e se ele é menor ou igual ao numero total de linhas
                                if (objMovtef.t_lincorte > 0 && objMovtef.t_lintotal > 0 && corte <= total)
                                {
                                    // The same mode rule applies as in the sale: 029 lines for E
                                    // and S, 713 lines otherwise.
                                    if (objEmpresa.parametros.p_modtef == "E" || objEmpresa.parametros.p_modtef == "S")
                                    {
                                        string cmd02 = "029-" + corte.ToString("000");
                                        if (linha.Substring(0, 7) == cmd02)
                                        {
                                            objMovtef.t_crecibo = objMovtef.t_crecibo + linha.Substring(10, linha.Length - 10) + "\n";
                                            corte = corte + 1;
                                        }
                                    }
                                    else
                                    {
                                        string cmd02 = "713-" + corte.ToString("000");
                                        if (linha.Substring(0, 7) == cmd02)
                                        {
                                            objMovtef.t_crecibo = objMovtef.t_crecibo + linha.Substring(10, linha.Length - 10) + "\n";
                                            corte = corte + 1;
                                        }
                                    }
                                }

                                // 715 lines are appended unconditionally, as in the sale branch.
                                if (linha.Substring(0, 4) == "715-")
                                {
                                    objMovtef.t_creciboestab = objMovtef.t_creciboestab + linha.Substring(10, linha.Length - 10) + "\n";
                                }

                                i++;
                            }

                            sr.Close();

                            // Mode S again copies the customer receipt over the other two texts.
                            if (objEmpresa.parametros.p_modtef == "S")
                            {
                                objMovtef.t_creciboestab = objMovtef.t_crecibo;
                                objMovtef.t_recresumido = objMovtef.t_crecibo;
                            }

                            // The parsed report record goes back to the caller without being
                            // saved.
                            return objMovtef;
                        }
                    }
                    else
                    {
                        // A missing report file is polled every 5 s until tempoespera is reached.
                        if (time < tempoespera)
                        {
                            time = time + 5;
                            System.Threading.Thread.Sleep(5000);
                            return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                        }
                        else
                        {
                            // Yes resets the counter and waits another full window; No returns
                            // null.
                            if (MessageBox.Show("Ainda não obteve retorno do relatório do TEF. Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                System.Threading.Thread.Sleep(5000);
                                return buscaRetornoTef(tempoespera, time, arquivo, tipo, objMovnf, objPgto, objMovtef, objEmpresa, con);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Grava log TEF
                NG_Funcoes.gravaLogTef(objEmpresa, "Caiu na exception. Erro: " + ex.ToString());

                MessageBox.Show(ex.ToString(), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        //20/11/2020 - Busca o retorno do status do serviço
        public static string buscaRetornoStatusServico(string pastaDFe, string data, int p_tempoesp, int time, String con)
        {
            try
            {
                // Builds the status file name from the folder and the data parameter. For example
                // "C:\dfe" and "0001" give "C:\dfe\retorno\0001-sta.xml".
                string caminho = pastaDFe + "\\retorno\\" + data + "-sta.xml";

                //Espera 3 segundos para verificar se o arquivo de retorno foi gerado na pasta designada
                System.Threading.Thread.Sleep(3000);

                if (caminho != "")
                {
                    //Verificar se o arquivo existe
                    if (File.Exists(caminho ?? ""))
                    {
                        //Lê os dados do XML para verificar seus status e retornar
                        XmlTextReader xmlReader = new XmlTextReader(caminho ?? "");
                        // With no resolver, the reader does not fetch external resources
                        // referenced by the XML.
                        xmlReader.XmlResolver = null;

                        // cStat stays 0 and xMotivo stays empty if the file lacks those elements,
                        // so the result would be "0 ".
                        int cStat = 0;
                        string xMotivo = "";
                        String nodoAtual = "";

                        // nodoAtual remembers whether the reader is inside cStat or xMotivo, so
                        // that only their text nodes are captured. For example, cStat 100 and
                        // xMotivo "Em operacao" give "100 EM OPERACAO". If an element repeats, the
                        // last value wins.
                        while (xmlReader.Read())
                        {
                            switch (xmlReader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (xmlReader.Name == "cStat" || xmlReader.Name == "xMotivo")
                                    {
                                        nodoAtual = xmlReader.Name;
                                    }
                                    else
                                    {
                                        nodoAtual = "";
                                    }
                                    break;

                                case XmlNodeType.Text:
                                    if (nodoAtual == "cStat")
                                    {
                                        // A non-numeric cStat throws FormatException, and the
                                        // method then returns the exception text.
                                        cStat = Convert.ToInt32(xmlReader.Value);
                                    }
                                    else if (nodoAtual == "xMotivo")
                                    {
                                        xMotivo = xmlReader.Value.ToString().ToUpper();
                                    }
                                    break;

                                case XmlNodeType.EndElement:
                                    // Clearing on every end tag stops text that follows a nested
                                    // or closed element from being taken as cStat or xMotivo.
                                    nodoAtual = "";
                                    break;
                            }
                        }

                        //Retorna o código status e o motivo do retorno
                        return cStat + " " + xMotivo;

                    }

                }
                // The .err file is checked only when no XML result was returned.
                caminho = pastaDFe + "\\retorno\\" + data + "-sta.err";

                //Espera 3 segundos para verificar se o arquivo de retorno foi gerado na pasta designada
                System.Threading.Thread.Sleep(3000);

                // Here time counts attempts, not seconds. Each attempt sleeps 3 s before the XML
                // check, then another 3 s, and adds 2 s before retrying. Five attempts (time 0 to
                // 4) take about 40 s before the prompt, and the .err file is not checked once time
                // reaches 5.
                if (time < 5)
                {
                    //Verificar se o arquivo existe:
                    if (File.Exists(caminho ?? ""))
                    {

                        //Retorna o erro gerado
                        return File.ReadAllText(caminho ?? "");
                    }
                    else
                    {
                        time++;
                        System.Threading.Thread.Sleep(2000);
                        return buscaRetornoStatusServico(pastaDFe, data, p_tempoesp, time, con);
                    }

                }
                else
                {
                    // Yes starts another five attempts from zero. No returns the fixed text "Tempo
                    // envio", which callers can compare against.
                    if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        time = 0;
                        System.Threading.Thread.Sleep(2000);
                        return buscaRetornoStatusServico(pastaDFe, data, p_tempoesp, time, con);
                    }
                    else
                    {
                        return "Tempo envio";
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions come back as text rather than being thrown, so this method returns a
                // string on every path.
                return ex.ToString();
            }
        }

    }
}
