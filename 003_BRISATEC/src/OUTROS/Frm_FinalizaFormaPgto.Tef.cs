/*
 * Emits the sale's note, and first charges its payments through a TEF integration when the company
 * setup calls for it. An "M" company emits directly, and so does any other company whose p_tef
 * parameter is not "S". Otherwise every payment in objListPgto is handled by its f_tef value. "A"
 * exchanges request and reply files with a TEF client folder, using one of two file protocols
 * chosen by p_modtef. "V" takes an existing TEF record chosen in a search form, and "P" drives a
 * chain of payment forms through shared form fields and saves the result with gravaTef. The note
 * is emitted once, after the loop, and any exception is logged with gravaErro and shown to the
 * operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using BRISATEC.PAGSEGURO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : Form
    {

        /// <summary>
        /// Click handler that returns nothing: its results are the emitted note, the TEF request
        /// files written, the payment fields filled in on each forma, objMovnf.nf_tef and the TEF
        /// log lines. It runs entirely on the UI thread, and its sleeps, dialogs and wait loops
        /// hold the form until each payment is settled.
        /// </summary>
        private void btn_emite_Click(object sender, EventArgs e)
        {

            // One try covers every branch. A throw partway through the payment loop, such as a
            // wrapped printing error, skips the remaining payments and the emission, even when
            // earlier payments were already confirmed at the TEF.
            try
            {

                
                 // Companies of type "M" never go through TEF. They pass "S" to emiteNota only
                 // when the document model is "65", and pass "" for any other model.
                 if (objEmpresa.emp_tpest == "M")
                {
                    if (objMovnf.nf_moddoc == "65")
                    {
                        emiteNota("S");
                    }
                    else
                    {
                        emiteNota("");
                    }
                }
                else
                {
                    // TEF runs only when p_tef is exactly "S". Any other value, including an empty
                    // one, emits the note at once without charging anything.
                    if (objEmpresa.parametros.p_tef != "S")
                    {
                        emiteNota("");
                    }
                    else
                    {
                        // Each payment sets confirmou to its own outcome: a "V" or "P" payment sets
                        // it, and so does an "A" payment that reaches a result. A payment left at
                        // "N" sets naoCobrado, which the payments after it do not clear, so the
                        // note is emitted only when no payment was left uncharged.
                        string confirmou = "S";
                        bool naoCobrado = false;

                        // Payments are processed in list order, one at a time. Each may show
                        // message boxes or forms before the next one starts.
                        foreach (CLASSE.CL_FormaPgto forma in objListPgto)
                        {

                            // The progress bar restarts at zero for each payment. A fully
                            // confirmed payment in the file-exchange branch adds five steps of 10
                            // and ends at 50.
                            pgbValidando.Value = 0;

                            // "A" payments are charged live through TEF request and reply files.
                            // Both protocols below share tipoTef and nrParcela from this block.
                            if (forma.f_tef == "A")
                            {
                                txtValidar.Visible = true;
                                pgbValidando.Visible = true;
                                txtValidar.Text = "Enviando Dados para o TEF...";
                                pgbValidando.Value += 10;

                                string tipoTef = "";

                                // tipoTef is "1" only for f_codsefaz 3 and "2" for every other
                                // code. It feeds field 731-000 in the first protocol, and in the
                                // second it selects the 011-000 value and the Gertec 731-000
                                // value.
                                if (forma.f_codsefaz == 3)
                                {
                                    tipoTef = "1";
                                }
                                else
                                {
                                    tipoTef = "2";
                                }

                                // nrParcela comes from the payment itself and not from the payment
                                // condition. The "P" branch reads its installment count from
                                // objCondic instead.
                                int nrParcela = forma.f_nrparcela;


                                // Only p_modtef "E" uses this protocol: the default folder
                                // C:\cliente, LF line endings, and a request written straight to
                                // IntPos.001. Every other p_modtef value takes the second protocol
                                // below.
                                if (objEmpresa.parametros.p_modtef == "E")
                                {

                                    // Two blank lines and a banner mark the start of each
                                    // transaction in the TEF log, so the lines of separate
                                    // payments can be told apart.
                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "\n\n");
                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "----------NOVA TRANSAÇÃO----------");

                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Vai criar o arquivo req\\intpos.001");


                                    // The folder from the user record replaces the default only
                                    // when u_pastatef is not an empty string.
                                    string pastaTef = "C:\\cliente";
                                    if (objDalbetor.u_pastatef != "")
                                    {
                                        pastaTef = objDalbetor.u_pastatef;
                                    }

                                    string nomeArquivo = pastaTef + "\\req\\IntPos.001";

                                    // Leftover request and reply files from an earlier run are
                                    // removed first. Otherwise the reply read below could belong
                                    // to a previous transaction.
                                    if (File.Exists(nomeArquivo))
                                    {
                                        File.Delete(nomeArquivo);
                                    }

                                    string respArquivo = pastaTef + "\\resp\\IntPos.001";

                                    if (File.Exists(respArquivo))
                                    {
                                        File.Delete(respArquivo);
                                    }

                                    // The amount is formatted with two decimals and any comma is
                                    // removed. With a comma as decimal separator, 12.5 becomes
                                    // "12,50" and then "1250".
                                    string valTef = forma.f_vlrtot.ToString("F2").Replace(",", "").Trim();


                                    // Each request line is "key = value" ending in LF, and 999-999
                                    // = 0 is always the last line written. The using block closes
                                    // the file before the wait starts.
                                    using (StreamWriter sw = File.CreateText(nomeArquivo))
                                    {
                                        // The header is PIX only when f_codsefaz is 17, and CRT
                                        // for every other payment code.
                                        if (forma.f_codsefaz == 17)
                                        {
                                            sw.Write("000-000 = PIX\n");
                                        }
                                        else
                                        {
                                            sw.Write("000-000 = CRT\n");
                                        }

                                        sw.Write("001-000 = 1\n");
                                        // Field 002-000 carries the note number, and the
                                        // confirmation request repeats it in 027-000 further down.
                                        sw.Write("002-000 = " + objMovnf.nf_nota.ToString() + "\n");
                                        sw.Write("003-000 = " + valTef + "\n");
                                        // Only payments that are neither f_codigo 25 nor
                                        // f_codsefaz 17 receive this block, which holds 004-000 =
                                        // 0, the installment count in 018-000 and tipoTef in
                                        // 731-000. A PIX request therefore carries only the
                                        // header, 001, 002, 003 and the terminator.
                                        if (forma.f_codigo != 25 && forma.f_codsefaz != 17)
                                        {
                                            sw.Write("004-000 = 0\n");

                                            if (forma.f_codigo == 25)
                                            {
                                                sw.Write("011-000 = 24\n");
                                            }

                                            sw.Write("018-000 = " + nrParcela.ToString() + "\n");



                                            if (forma.f_codigo == 25)
                                            {
                                                string anoStr = forma.f_vcto.Year.ToString("0000");
                                                string mesStr = forma.f_vcto.Month.ToString("00");
                                                string dia = forma.f_vcto.Day.ToString("00");
                                                sw.Write("024-000 = " + dia + mesStr + anoStr + "\n");
                                            }

                                            sw.Write("731-000 = " + tipoTef + "\n");
                                        }

                                        sw.Write("999-999 = 0");
                                    }

                                    // A fixed pause before the reply is read: 8000 ms when
                                    // emp_emissor is "POSTO" and 5000 ms otherwise. The UI thread
                                    // sleeps for the whole pause.
                                    if (objEmpresa.emp_emissor == "POSTO")
                                    {
                                        System.Threading.Thread.Sleep(8000);
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(5000);
                                    }

                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Arquivo req\\intpos.001 gerado");

                                    txtValidar.Text = "Aguardando retorno...";
                                    pgbValidando.Value += 10;

                                    // The reply is expected under the same name as the request,
                                    // but in the resp folder.
                                    nomeArquivo = pastaTef + "\\resp\\IntPos.001";

                                    CLASSE.CL_Movtef movtef = null;

                                    // buscaRetornoTef reads the reply at this path and returns a
                                    // CL_Movtef, or null when no reply is obtained. A null result
                                    // only marks the payment as not confirmed, and no message is
                                    // shown for it here.
                                    movtef = NEGOCIO.NG_Movnf.buscaRetornoTef(40, 0, nomeArquivo, "VENDA", objMovnf, forma, movtef, objEmpresa, con);

                                    if (movtef != null)
                                    {

                                        // The TEF record id goes onto the note as soon as any
                                        // reply is read, before authorization is checked. A
                                        // declined transaction therefore still leaves its id in
                                        // nf_tef.
                                        objMovnf.nf_tef = movtef.t_id;

                                        // t_autorizado "0" is the only value accepted as approved.
                                        // Any other value shows t_motivo, marks the payment as not
                                        // confirmed and keeps a timestamped copy of the reply.
                                        if (movtef.t_autorizado == "0")
                                        {
                                            NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Autorizado 0");

                                            // An approved reply with an empty NSU is not trusted.
                                            // Nothing is printed, no CNF is sent and the reply is
                                            // copied for inspection.
                                            if (movtef.t_nsu != "")
                                            {

                                                NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "NSU: " + movtef.t_nsu);

                                                try
                                                {
                                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Vai imprimir");

                                                    // The printer is u_imptef when that is set,
                                                    // otherwise the default printer. If the chosen name
                                                    // is not valid, it falls back to the default name
                                                    // read before the change.
                                                    PrintDocument pd = new PrintDocument();
                                                    string impressoraAtual = "";
                                                    string impressoraPadrao = pd.PrinterSettings.PrinterName;

                                                    if (objDalbetor.u_imptef != "") { impressoraAtual = objDalbetor.u_imptef; }
                                                    else { impressoraAtual = impressoraPadrao; }

                                                    pd.PrinterSettings.PrinterName = impressoraAtual;

                                                    if (pd.PrinterSettings.IsValid == false)
                                                        pd.PrinterSettings.PrinterName = impressoraPadrao;

                                                    // The handler draws the whole t_crecibo text at 8
                                                    // points inside a single page-sized rectangle.
                                                    // HasMorePages is never set, so exactly one page is
                                                    // printed.
                                                    pd.PrintPage += (sender1, e1) => {
                                                        e1.Graphics.DrawString(movtef.t_crecibo, new Font("Times New Roman", 8), new SolidBrush(Color.Black),
                                                            new RectangleF(0, 0, pd.DefaultPageSettings.PrintableArea.Width, pd.DefaultPageSettings.PrintableArea.Height));
                                                    };// Imprime

                                                    pd.Print();

                                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Imprimiu a primeira via");

                                                    // When emp_emissor is "POSTO", the second copy
                                                    // always prints. Anywhere else the operator is asked
                                                    // first.
                                                    DialogResult resultado = DialogResult.None;
                                                    if (objEmpresa.emp_emissor != "POSTO")
                                                    {
                                                        resultado = MessageBox.Show("Deseja imprimir a via do cliente?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    }
                                                    else
                                                    {
                                                        resultado = DialogResult.Yes;
                                                    }

                                                    if (resultado == DialogResult.Yes)
                                                    {
                                                        NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Vai imprimir a via do cliente");

                                                        // A new PrintDocument is created so that only the
                                                        // new PrintPage handler runs. Reusing pd would print
                                                        // the first receipt again along with t_creciboestab.
                                                        pd = new PrintDocument();

                                                        pd.PrinterSettings.PrinterName = impressoraAtual;

                                                        if (pd.PrinterSettings.IsValid == false)
                                                            pd.PrinterSettings.PrinterName = impressoraPadrao;

                                                        pd.PrintPage += (sender1, e1) =>
                                                        {
                                                            e1.Graphics.DrawString(movtef.t_creciboestab, new Font("Times New Roman", 8), new SolidBrush(Color.Black),
                                                        new RectangleF(0, 0, pd.DefaultPageSettings.PrintableArea.Width, pd.DefaultPageSettings.PrintableArea.Height));
                                                        };// Imprime
                                                        pd.Print();

                                                        NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Imprimiu a via do cliente");
                                                    }
                                                    else
                                                    {
                                                        NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Optou por não imprimir a via do cliente");
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Printing errors are wrapped and rethrown to the
                                                    // outer catch. The CNF request below is then never
                                                    // written, and the payment loop stops there.
                                                    throw new Exception("Erro ao imprimir o recibo do TEF", ex);
                                                }

                                                NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Enviando confirmação do TEF");

                                                txtValidar.Text = "Enviando confirmação...";
                                                pgbValidando.Value += 10;

                                                // The status file is cleared before the CNF is sent,
                                                // so the read at the next step sees only the status
                                                // produced for this confirmation.
                                                nomeArquivo = pastaTef + "\\resp\\IntPos.Sts";

                                                if (File.Exists(nomeArquivo))
                                                {
                                                    File.Delete(nomeArquivo);
                                                }

                                                // "REQ" names the same folder as "req" because
                                                // Windows paths are not case-sensitive. The CNF
                                                // overwrites the sale request left there.
                                                nomeArquivo = pastaTef + "\\REQ\\IntPos.001";


                                                using (StreamWriter sw = File.CreateText(nomeArquivo))
                                                {
                                                    // The confirmation request has its own header, and
                                                    // it identifies the sale by the note number in
                                                    // 027-000.
                                                    sw.Write("000-000 = CNF\n");
                                                    sw.Write("001-000 = 1\n");
                                                    sw.Write("027-000 = " + objMovnf.nf_nota + "\n");
                                                    sw.Write("999-999 = 0");
                                                }

                                                txtValidar.Text = "Aguardando confirmação...";
                                                pgbValidando.Value += 10;

                                                NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Vai ler o retorno da confirmação");


                                                nomeArquivo = pastaTef + "\\resp\\IntPos.Sts";

                                                // This call passes null for the note and the payment
                                                // and hands in the current movtef. Its return value
                                                // replaces movtef, so the fields copied below come
                                                // from what this call returns.
                                                movtef = NEGOCIO.NG_Movnf.buscaRetornoTef(40, 0, nomeArquivo, "CONFIRMACAO", null, null, movtef, objEmpresa, con);

                                                if (movtef != null)
                                                {
                                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "TEF confirmado");

                                                    txtValidar.Text = "TEF Confirmado...";
                                                    pgbValidando.Value += 10;

                                                    // A confirmed reply fills in the payment: the payer
                                                    // CNPJ, a fresh bandeira, the NSU as f_caut and the
                                                    // TEF id. For f_codsefaz 17 the NSU in f_caut is
                                                    // replaced by t_caut.
                                                    forma.f_cnpjpgto = movtef.t_cnpjpag;
                                                    forma.bandeira = new CLASSE.CL_Bandeira();
                                                    forma.f_caut = movtef.t_nsu;
                                                    forma.f_idtef = movtef.t_id;

                                                    if (forma.f_codsefaz == 17)
                                                    {
                                                        forma.f_caut = movtef.t_caut;
                                                    }

                                                    bool encontrou = false;
                                                    // The brand code is found by an exact match between
                                                    // descricao and t_band. If the list is null or no
                                                    // description is equal, b_codsef ends as "99".
                                                    List<CLASSE.CL_TiposDDL> lstBand = CLASSE.CL_TiposDDL.carregarCodigosBandeiraCartao();
                                                    if (lstBand != null)
                                                    {

                                                        foreach (CLASSE.CL_TiposDDL item in lstBand)
                                                        {
                                                            if (item.descricao == movtef.t_band)
                                                            {
                                                                forma.bandeira.b_codsef = item.codigo;
                                                                encontrou = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                        forma.bandeira.b_codsef = "99";


                                                    if (encontrou == false)
                                                        forma.bandeira.b_codsef = "99";


                                                    // Only this path, in this protocol, sets confirmou
                                                    // back to "S" after a live charge.
                                                    confirmou = "S";

                                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "----------FIM DO PROCESSO----------");
                                                }
                                                else
                                                {
                                                    NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Não retornou a confirmação");
                                                    confirmou = "N";
                                                    MessageBox.Show("Erro ao identiticar a confirmação do TEF", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "NSU sem valor");
                                                confirmou = "N";
                                                MessageBox.Show("Erro ao identiticar a confirmação do TEF", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                // The unconfirmed reply is kept beside the original
                                                // with a timestamp suffix. Overwrite is true, so a
                                                // copy already under that name is replaced.
                                                File.Copy(pastaTef + @"\resp\IntPos.001", pastaTef + @"\resp\IntPos.001_" + DateTime.Now.ToString("yyyy-MM-dd_HH_ss"), true);
                                            }

                                        }
                                        else
                                        {
                                            // The decline reason goes both to the TEF log and to
                                            // the operator.
                                            NEGOCIO.NG_Funcoes.gravaLogTef(objEmpresa, "Não autorizado. Autorizado " + movtef.t_autorizado + " - " + movtef.t_motivo);
                                            confirmou = "N";
                                            MessageBox.Show(movtef.t_motivo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            File.Copy(pastaTef + @"\resp\IntPos.001", pastaTef + @"\resp\IntPos.001_" + DateTime.Now.ToString("yyyy-MM-dd_HH_ss"), true);
                                        }
                                    }
                                    else
                                    {
                                        // When no reply was read, the payment is marked as not
                                        // charged without a message.
                                        confirmou = "N";
                                    }
                                }
                                else
                                {
                                    // aqui começa o tef externo

                                    string pastaTef = "";

                                    // The second protocol defaults to C:\Tef_Dial when p_modtef is
                                    // "G" and to C:\Client otherwise. A non-empty u_pastatef still
                                    // overrides either default.
                                    if (objEmpresa.parametros.p_modtef == "G")//Gertec
                                    {
                                        pastaTef = @"C:\Tef_Dial";
                                    }
                                    else
                                    {
                                        pastaTef = @"C:\Client";
                                    }

                                    if (objDalbetor.u_pastatef != "")
                                    {
                                        pastaTef = objDalbetor.u_pastatef;
                                    }

                                    // The old request, the Ativo.001 file, the reply and the
                                    // status file are all deleted before a new request is written.
                                    // File.Move further down fails if intpos.001 already exists in
                                    // req, so this delete must come first.
                                    string nomeArquivo = pastaTef + @"\req\intpos.001";

                                    if (File.Exists(nomeArquivo))
                                    {
                                        File.Delete(nomeArquivo);
                                    }

                                    nomeArquivo = pastaTef + @"\resp\Ativo.001";

                                    if (File.Exists(nomeArquivo))
                                    {
                                        File.Delete(nomeArquivo);
                                    }

                                    nomeArquivo = pastaTef + @"\resp\intpos.001";

                                    if (File.Exists(nomeArquivo))
                                    {
                                        File.Delete(nomeArquivo);
                                    }

                                    nomeArquivo = pastaTef + @"\resp\intpos.sts";

                                    if (File.Exists(nomeArquivo))
                                    {
                                        File.Delete(nomeArquivo);
                                    }


                                    // The request is written as intpos.tmp and then renamed to
                                    // intpos.001, so intpos.001 only appears in req once it is
                                    // complete.
                                    nomeArquivo = pastaTef + @"\req\intpos.tmp";

                                    // The serial is eight digits made of day, month, hour and
                                    // minute with the separators removed. It goes into 001-000, is
                                    // compared with t_identificacao and is repeated in the CNF.
                                    // Two requests within the same minute get the same serial.
                                    string serial = DateTime.Now.ToString("dd-MM HH:mm").Replace("-", "").Replace(":", "").Replace(" ", "");

                                    string valTef = forma.f_vlrtot.ToString("F2").Replace(",", "").Trim();

                                    using (StreamWriter sw = File.CreateText(nomeArquivo))
                                    {
                                        // This protocol ends each line with CRLF, where the "E"
                                        // protocol uses LF.
                                        sw.Write("000-000 = CRT\r\n");

                                        sw.Write("001-000 = " + serial + "\r\n");
                                        sw.Write("002-000 = " + objMovnf.nf_nota.ToString() + "\r\n");
                                        sw.Write("003-000 = " + valTef + "\r\n");
                                        sw.Write("004-000 = 0\r\n");

                                        // For f_codigo 25, a default f_vcto writes 011-000 = 20.
                                        // Otherwise one installment writes 21 and more than one
                                        // writes 24. 018-000 is written only for more than one
                                        // installment, 024-000 only when a due date is set, and
                                        // 731-000 is always 2.
                                        if (forma.f_codigo == 25)
                                        {
                                            string anoStr = forma.f_vcto.Year.ToString("0000");
                                            string mesStr = forma.f_vcto.Month.ToString("00");
                                            string dia = forma.f_vcto.Day.ToString("00");

                                            if(forma.f_vcto.ToShortDateString() == "01/01/0001")
                                            { 
                                                sw.Write("011-000 = 20\r\n");                                            
                                            }
                                            else if (nrParcela == 1)
                                                sw.Write("011-000 = 21\r\n");
                                            else
                                                sw.Write("011-000 = 24\r\n");

                                            if (nrParcela > 1)
                                            {
                                                sw.Write("018-000 = " + nrParcela.ToString() + "\r\n");
                                            }

                                            if (forma.f_vcto.ToShortDateString() != "01/01/0001")
                                            {
                                                // The due date is written as two-digit day,
                                                // two-digit month and four-digit year with no
                                                // separators.
                                                sw.Write("024-000 = " + dia + mesStr + anoStr + "\r\n");
                                            }

                                            sw.Write("731-000 = 2\r\n");
                                        }
                                        else
                                        {
                                            // For codes other than 17, tipoTef "2" writes 011-000
                                            // = 20 under "G" and 32 otherwise. tipoTef "1" writes
                                            // 10 or 11 under "G" by installment count, or 56 with
                                            // 017-000 = 0 otherwise. Code 17 writes 51.
                                            if (forma.f_codsefaz != 17)
                                            {
                                                if (tipoTef == "2")
                                                {
                                                    if (objEmpresa.parametros.p_modtef == "G")//Gertec
                                                    {
                                                        sw.Write("011-000 = 20\r\n");
                                                    }
                                                    else
                                                    {
                                                        sw.Write("011-000 = 32\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    if (objEmpresa.parametros.p_modtef == "G")//Gertec
                                                    {
                                                        if (nrParcela == 1)
                                                            sw.Write("011-000 = 10\r\n");
                                                        else
                                                            sw.Write("011-000 = 11\r\n");
                                                    }
                                                    else
                                                    {

                                                        if (nrParcela == 1)
                                                            sw.Write("011-000 = 56\r\n");
                                                        else
                                                            sw.Write("011-000 = 56\r\n");

                                                        sw.Write("017-000 = 0\r\n");
                                                    }

                                                    // The installment count is written for any positive
                                                    // nrParcela, including 1. This differs from the
                                                    // f_codigo 25 path, which writes it only above 1.
                                                    if (nrParcela > 0)
                                                    {
                                                        sw.Write("018-000 = " + nrParcela.ToString() + "\r\n");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                sw.Write("011-000 = 51\r\n");
                                            }

                                            // Only "G" mode, on the non-25 path, adds 706, 716, a
                                            // timestamp in 717 and a 731 value. 731 takes tipoTef,
                                            // or 9 for code 17, and 732 is 1 for zero or one
                                            // installment and 3 otherwise.
                                            if (objEmpresa.parametros.p_modtef == "G")//Gertec
                                            {
                                                sw.Write("706-000 = 3\r\n");
                                                sw.Write("716-000 = Dorlanex Gestao\r\n");
                                                // The timestamp is twelve digits made of two-digit
                                                // year, month, day, hour, minute and second, with
                                                // every separator removed.
                                                sw.Write("717-000 = " + DateTime.Now.ToString("yy-MM-dd HH:mm:ss").Replace("-", "").Replace(":", "").Replace(" ", "") + "\r\n");

                                                if (forma.f_codsefaz != 17)
                                                {
                                                    sw.Write("731-000 = " + tipoTef + "\r\n");
                                                }
                                                else
                                                {
                                                    sw.Write("731-000 = 9\r\n");
                                                }

                                                if (nrParcela == 0 || nrParcela == 1)
                                                {
                                                    sw.Write("732-000 = 1\r\n");
                                                }
                                                else
                                                {
                                                    sw.Write("732-000 = 3\r\n");
                                                }
                                            }
                                        }

                                        // These four fixed fields go into every "G" request,
                                        // whether or not the payment is f_codigo 25, just before
                                        // the terminator.
                                        if (objEmpresa.parametros.p_modtef == "G")//Gertec
                                        {
                                            sw.Write("733-000 = 210\r\n");
                                            sw.Write("735-000 = KiWi\r\n");
                                            sw.Write("736-000 = v1, 14, 0, 0\r\n");
                                            sw.Write("738-000 = XXXXXXXXXXXXXXXX\r\n");
                                        }

                                        sw.Write("999-999 = 0");

                                    }


                                    // The rename publishes the finished request. It needs the
                                    // deletes above, because File.Move throws if the target
                                    // already exists.
                                    File.Move(nomeArquivo, pastaTef + @"\req\intpos.001");

                                    if (objEmpresa.emp_emissor == "POSTO")
                                    {
                                        System.Threading.Thread.Sleep(8000);
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(5000);

                                    }


                                    txtValidar.Text = "Aguardando retorno...";
                                    pgbValidando.Value += 10;

                                    // The first read is the short status file, intpos.sts, used
                                    // only to check the serial before the full reply is read.
                                    nomeArquivo = pastaTef + @"\resp\intpos.sts";

                                    CLASSE.CL_Movtef movtef = null;

                                    movtef = NEGOCIO.NG_Movnf.buscaRetornoTef(40, 0, nomeArquivo, "VENDA", objMovnf, forma, movtef, objEmpresa, con);


                                    if (movtef != null)
                                    {
                                        objMovnf.nf_tef = movtef.t_id;
                                        // The control number in the status must equal the serial
                                        // of this request. On a mismatch the full reply is never
                                        // read and the payment is not confirmed, though nf_tef was
                                        // already set from the status.
                                        if (movtef.t_identificacao == serial)
                                        {
                                            nomeArquivo = pastaTef + @"\resp\intpos.001";

                                            movtef = NEGOCIO.NG_Movnf.buscaRetornoTef(40, 0, nomeArquivo, "VENDA", objMovnf, forma, movtef, objEmpresa, con);

                                            // A second read of intpos.001 replaces movtef with the
                                            // full transaction reply, including receipts and
                                            // authorization. A null result, with no reply read,
                                            // ends this payment as not confirmed, as in the
                                            // file-exchange branch.
                                            if (movtef == null)
                                                confirmou = "N";
                                            else if (movtef.t_autorizado == "0")
                                            {

                                                try
                                                {
                                                    // Here the establishment receipt, t_creciboestab,
                                                    // prints first, in the reverse order from the "E"
                                                    // branch. It is drawn 10 units from the left edge,
                                                    // with the width reduced by the same amount.
                                                    PrintDocument pd = new PrintDocument();
                                                    string impressoraAtual = "";
                                                    string impressoraPadrao = pd.PrinterSettings.PrinterName;

                                                    if (objDalbetor.u_imptef != "") { impressoraAtual = objDalbetor.u_imptef; }
                                                    else { impressoraAtual = impressoraPadrao; }

                                                    pd.PrinterSettings.PrinterName = impressoraAtual;

                                                    if (pd.PrinterSettings.IsValid == false)
                                                        pd.PrinterSettings.PrinterName = impressoraPadrao;

                                                    pd.PrintPage += (sender1, e1) =>
                                                    {
                                                        e1.Graphics.DrawString(movtef.t_creciboestab, new Font("Times New Roman", 8), new SolidBrush(Color.Black),
                                                        new RectangleF(10, 0, pd.DefaultPageSettings.PrintableArea.Width-10, pd.DefaultPageSettings.PrintableArea.Height));
                                                    };// Imprime
                                                    pd.Print();

                                                    DialogResult resultado = DialogResult.None;
                                                    if (objEmpresa.emp_emissor != "POSTO")
                                                    {
                                                        resultado = MessageBox.Show("Deseja imprimir a via do cliente?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    }
                                                    else
                                                    {
                                                        resultado = DialogResult.Yes;
                                                    }

                                                    if (resultado == DialogResult.Yes)
                                                    {
                                                        pd = new PrintDocument();

                                                        pd.PrinterSettings.PrinterName = impressoraAtual;

                                                        if (pd.PrinterSettings.IsValid == false)
                                                            pd.PrinterSettings.PrinterName = impressoraPadrao;

                                                        // The customer copy is t_crecibo at 8 points, or
                                                        // t_recresumido at 10 points when p_imptef is "R".
                                                        // The lambda captures both choices.
                                                        string recibo = movtef.t_crecibo;
                                                        int tamanho = 8;

                                                        if (objEmpresa.parametros.p_imptef == "R")
                                                        {
                                                            recibo = movtef.t_recresumido;
                                                            tamanho = 10;
                                                        }

                                                        pd.PrintPage += (sender1, e1) =>
                                                        {
                                                            e1.Graphics.DrawString(recibo, new Font("Times New Roman", (float)tamanho), new SolidBrush(Color.Black),
                                                        new RectangleF(10, 0, pd.DefaultPageSettings.PrintableArea.Width-10, pd.DefaultPageSettings.PrintableArea.Height));
                                                        };// Imprime

                                                        pd.Print();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    throw new Exception("Erro ao imprimir o recibo do TEF", ex);
                                                }


                                                txtValidar.Text = "Enviando confirmação...";
                                                pgbValidando.Value += 10;

                                                // The status and reply from the sale are deleted
                                                // before the CNF, so the next status read cannot
                                                // pick up the sale status again.
                                                nomeArquivo = pastaTef + @"\resp\intpos.sts";

                                                if (File.Exists(nomeArquivo))
                                                {
                                                    File.Delete(nomeArquivo);
                                                }

                                                nomeArquivo = pastaTef + @"\resp\intpos.001";

                                                if (File.Exists(nomeArquivo))
                                                {
                                                    File.Delete(nomeArquivo);
                                                }

                                                nomeArquivo = pastaTef + @"\req\intpos.tmp";

                                                // The CNF echoes the serial and the note, and adds
                                                // the acquirer and control number from the reply.
                                                // The four fixed fields are written here whatever
                                                // p_modtef is, and the same tmp-then-rename step
                                                // publishes the file.
                                                using (StreamWriter sw = File.CreateText(nomeArquivo))
                                                {
                                                    sw.Write("000-000 = CNF\r\n");
                                                    sw.Write("001-000 = " + serial + "\r\n");
                                                    sw.Write("002-000 = " + objMovnf.nf_nota.ToString() + "\r\n");
                                                    sw.Write("010-000 = " + movtef.t_adquirente + "\r\n");
                                                    sw.Write("027-000 = " + movtef.t_controle + "\r\n");

                                                    sw.Write("733-000 = 210\r\n");
                                                    sw.Write("735-000 = KiWi\r\n");
                                                    sw.Write("736-000 = v1, 14, 0, 0\r\n");
                                                    sw.Write("738-000 = XXXXXXXXXXXXXXXX\r\n");

                                                    sw.Write("999-999 = 0");
                                                }

                                                File.Move(nomeArquivo, pastaTef + @"\req\intpos.001");

                                                txtValidar.Text = "Aguardando confirmação...";
                                                pgbValidando.Value += 10;

                                                // "intpos.Sts" names the same file as intpos.sts on
                                                // Windows, whose paths are not case-sensitive.
                                                nomeArquivo = pastaTef + @"\resp\intpos.Sts";

                                                movtef = NEGOCIO.NG_Movnf.buscaRetornoTef(40, 0, nomeArquivo, "CONFIRMACAO", null, null, movtef, objEmpresa, con);


                                                // If the confirmation status is not read, the
                                                // payment is not confirmed, as in the file-exchange
                                                // branch.
                                                if (movtef != null)
                                                {
                                                    txtValidar.Text = "TEF Confirmado...";
                                                    pgbValidando.Value += 10;

                                                    forma.f_cnpjpgto = movtef.t_cnpjpag;
                                                    forma.bandeira = new CLASSE.CL_Bandeira();
                                                    forma.f_caut = movtef.t_nsu;
                                                    forma.f_idtef = movtef.t_id;

                                                    if (forma.f_codsefaz == 17)
                                                    {
                                                        forma.f_caut = movtef.t_caut;
                                                    }

                                                    bool encontrou = false;
                                                    List<CLASSE.CL_TiposDDL> lstBand = CLASSE.CL_TiposDDL.carregarCodigosBandeiraCartao();
                                                    // Brand matching here is broader than in the "E"
                                                    // branch. It accepts an equal description, an equal
                                                    // code, or an uppercased description that contains
                                                    // t_band. Contains is case-sensitive, so a lowercase
                                                    // t_band such as "abc" does not match "ABC CARD". A
                                                    // null t_band skips the search and gives "99".
                                                    if (lstBand != null)
                                                    {
                                                        if (movtef.t_band != null)
                                                        {
                                                            foreach (CLASSE.CL_TiposDDL item in lstBand)
                                                            {
                                                                if (item.descricao == movtef.t_band || item.codigo == movtef.t_band || item.descricao.ToUpper().Contains(movtef.t_band))
                                                                {
                                                                    forma.bandeira.b_codsef = item.codigo;
                                                                    encontrou = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                        forma.bandeira.b_codsef = "99";


                                                    if (encontrou == false)
                                                        forma.bandeira.b_codsef = "99";

                                                    confirmou = "S";
                                                }
                                                else
                                                {
                                                    confirmou = "N";
                                                    MessageBox.Show("Erro ao identiticar a confirmação do TEF", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                // A reply that is not authorized shows the reason
                                                // and keeps a timestamped copy of the full reply.
                                                confirmou = "N";
                                                MessageBox.Show(movtef.t_motivo, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                File.Copy(pastaTef + @"\resp\IntPos.001", pastaTef + @"\resp\IntPos.001_" + DateTime.Now.ToString("yyyy-MM-dd_HH_ss"), true);
                                            }
                                        }
                                        else
                                        {
                                            // A status whose control number differs from this
                                            // request's serial is rejected without reading the
                                            // full reply.
                                            confirmou = "N";
                                            MessageBox.Show("Número de controle retornado diferente do gerado pelo sistema", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        confirmou = "N";
                                    }
                                }
                        }
                            else if (forma.f_tef == "V")
                            {
                                // "V" payments charge nothing live. The operator picks a TEF
                                // record already stored, and the record the search form exposes as
                                // movtef is used.
                                BRISATEC.PESQUISAS.Frm_PesqMovTef frm = new BRISATEC.PESQUISAS.Frm_PesqMovTef(con,"N");
                                frm.ShowDialog();

                                CLASSE.CL_Movtef movtef = new CLASSE.CL_Movtef();

                                movtef = frm.movtef;

                                // The chosen record fills in the payment the same way as a live
                                // confirmation, with the same broad brand matching. This path does
                                // not set objMovnf.nf_tef.
                                if (movtef != null)
                                {
                                    forma.f_cnpjpgto = movtef.t_cnpjpag;
                                    forma.bandeira = new CLASSE.CL_Bandeira();
                                    forma.f_caut = movtef.t_nsu;
                                    forma.f_idtef = movtef.t_id;

                                    if (forma.f_codsefaz == 17)
                                    {
                                        forma.f_caut = movtef.t_caut;
                                    }

                                    bool encontrou = false;
                                    List<CLASSE.CL_TiposDDL> lstBand = CLASSE.CL_TiposDDL.carregarCodigosBandeiraCartao();
                                    if (lstBand != null)
                                    {
                                        if (movtef.t_band != null)
                                        {
                                            foreach (CLASSE.CL_TiposDDL item in lstBand)
                                            {
                                                if (item.descricao == movtef.t_band || item.codigo == movtef.t_band || item.descricao.ToUpper().Contains(movtef.t_band))
                                                {
                                                    forma.bandeira.b_codsef = item.codigo;
                                                    encontrou = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                        forma.bandeira.b_codsef = "99";


                                    if (encontrou == false)
                                        forma.bandeira.b_codsef = "99";


                                    confirmou = "S";
                                }
                                else
                                {
                                    // Closing the search without a choice warns the operator and
                                    // marks this payment as not charged.
                                    MessageBox.Show("Não foi selecionado nenhum pagamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    confirmou = "N";
                                }
                        }
                            else if (forma.f_tef == "P")
                            {
                                porta = porta;
                                
                                // These form fields are shared with the payment forms opened
                                // below. The loops below read tipoPagamentoSelecionado and
                                // ConfirmaPagamento, and they must be reset here so that the
                                // previous payment's values do not end the waits early.
                                tipoPagamentoSelecionado = 0;
                                tipoPagamento = 0;
                                ConfirmaPagamento = 0;
                                // The amount is sent in cents: 12.34 becomes 1234. Convert.ToInt32
                                // rounds any fraction left after the multiplication.
                                vlTotal = Convert.ToInt32((forma.f_vlrtot * 100));
                                // The note reference is number and series joined by a hyphen, for
                                // example "150-1".
                                nota = objMovnf.nf_nota.ToString() + "-" + objMovnf.nf_serie;

                                objRespostaPagSeguro = new CLASSE.CL_RespostaPagSeguro();

                                // The installment count comes from the payment condition. A count
                                // of 0 means a single installment with installmenttype 1, and any
                                // other count is used as is with installmenttype 2.
                                if (objCondic.c_nparcela == 0)
                                {
                                    qtdeParcelas = 1;
                                    installmenttype = 1;
                                }
                                else
                                {
                                    qtdeParcelas = objCondic.c_nparcela;
                                    installmenttype = 2;
                                }


                                // Both overlay forms cover this form's bounds at 60% opacity.
                                PAGSEGURO.FrmSelPagamento_Black frm = new PAGSEGURO.FrmSelPagamento_Black();
                                frm.Width = this.Width;
                                frm.Height = this.Height;
                                frm.Left = this.Left;
                                frm.Top = this.Top;
                                frm.Opacity = .60;

                                frm.Show(this);
                                frm.Dispose();

                                while (!frm.IsDisposed)
                                {
                                    Application.DoEvents();
                                }

                                Application.DoEvents();

                                // This wait ends only when code outside this method sets
                                // tipoPagamentoSelecionado to a nonzero value. DoEvents keeps the
                                // overlay forms responsive in the meantime.
                                while (tipoPagamentoSelecionado == 0)
                                {
                                    Application.DoEvents();
                                }

                                    PAGSEGURO.FrmPagamentoBlack frmPagamentoBlack = new PAGSEGURO.FrmPagamentoBlack();
                                    frmPagamentoBlack.Width = this.Width;
                                    frmPagamentoBlack.Height = this.Height;
                                    frmPagamentoBlack.Left = this.Left;
                                    frmPagamentoBlack.Top = this.Top;
                                    frmPagamentoBlack.Opacity = .60;

                                    // -1 marks "no answer yet". The loop below waits until the
                                    // payment flow stores its result, and 0 is read as success
                                    // further down.
                                    ConfirmaPagamento = -1;

                                    frmPagamentoBlack.Show(this);
                                    frmPagamentoBlack.Dispose();

                                    while (!frmPagamentoBlack.IsDisposed)
                                    {
                                        Application.DoEvents();
                                    }

                                    Application.DoEvents();

                                    while (ConfirmaPagamento == -1)
                                    {
                                        Application.DoEvents();
                                    };

                                // The confirmation form is modal, so execution continues only
                                // after it closes.
                                PAGSEGURO.FrmConfirmaPgto frmConfirmaPgto = new PAGSEGURO.FrmConfirmaPgto();
                                frmConfirmaPgto.ShowDialog();
                                frmConfirmaPgto.Dispose();

                                while (!frmConfirmaPgto.IsDisposed)
                                {
                                    Application.DoEvents();
                                }

                                Application.DoEvents();

                                Application.DoEvents();

                                // A TEF record is built from the note for both outcomes and saved
                                // through gravaTef below, so failed attempts are stored as well.
                                CLASSE.CL_Movtef movtef = new CLASSE.CL_Movtef();
                                movtef.t_doc = objMovnf.nf_nota;
                                movtef.t_serie = objMovnf.nf_serie;
                                movtef.t_moddoc = objMovnf.nf_moddoc;
                                movtef.t_clicod = objMovnf.nf_clicod;
                                movtef.t_doccli = objMovnf.nf_cgc;
                                movtef.t_vlrpago = forma.f_vlrtot;
                                // Success fills the record from objRespostaPagSeguro. The hour
                                // keeps the first five characters of time, so "14:25:31" becomes
                                // "14:25". A time shorter than five characters throws, and the
                                // outer catch handles it.
                                if (ConfirmaPagamento == 0)
                                {
                                    movtef.t_data = Convert.ToDateTime(objRespostaPagSeguro.date);
                                    movtef.t_hora = objRespostaPagSeguro.time.Substring(0, 5);
                                    confirmou = "S";
                                    
                                    // The selected type overwrites the payment code: tipoPagamento
                                    // 1 gives f_codsefaz 3, and any other value gives 4.
                                    if (tipoPagamento == 1) // 1 / DEBITO
                                    {
                                        forma.f_codsefaz = 3;
                                    }
                                    else // 2 ou 3 / CREDITO
                                    {
                                        forma.f_codsefaz = 4;
                                    }

                                    movtef.t_band = objRespostaPagSeguro.cardBrand;
                                    // The payer CNPJ is copied from the payment into the record
                                    // and back again, so it keeps its earlier value.
                                    movtef.t_cnpjpag = forma.f_cnpjpgto;
                                    movtef.t_caut = objRespostaPagSeguro.hostNsu;
                                    movtef.t_nsu = objRespostaPagSeguro.hostNsu;
                                    movtef.t_formapgt = forma.f_codsefaz;
                                    movtef.t_motivo = objRespostaPagSeguro.message;
                               
                                    forma.f_cnpjpgto = movtef.t_cnpjpag;
                                    forma.bandeira = new CLASSE.CL_Bandeira();
                                    forma.f_caut = movtef.t_nsu;

                                    // The brand is matched without regard to case, and a match
                                    // sets both b_codsef and f_tband. When nothing matches,
                                    // b_codsef keeps the default of the new CL_Bandeira, because
                                    // only a null list sets "99". A null cardBrand throws in
                                    // ToUpper and ends in the outer catch.
                                    List<CLASSE.CL_TiposDDL> lstBand = CLASSE.CL_TiposDDL.carregarCodigosBandeiraCartao();
                                    if (lstBand != null)
                                    {
                                        foreach (CLASSE.CL_TiposDDL item in lstBand)
                                        {
                                            if (item.descricao.ToUpper() == movtef.t_band.ToUpper())
                                            {
                                                forma.bandeira.b_codsef = item.codigo;
                                                forma.f_tband = item.codigo;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                        forma.bandeira.b_codsef = "99";
                                }
                                else
                                {
                                    // A failed attempt is stamped with the local time, an empty
                                    // CNPJ and the returned message, and it marks the payment as
                                    // not charged.
                                    movtef.t_data = System.DateTime.Now;
                                    movtef.t_hora = System.DateTime.Now.ToShortTimeString();
                                    movtef.t_band = objRespostaPagSeguro.cardBrand;
                                    movtef.t_cnpjpag = "";
                                    movtef.t_caut = objRespostaPagSeguro.hostNsu;
                                    movtef.t_nsu = objRespostaPagSeguro.hostNsu;
                                    movtef.t_formapgt = forma.f_codsefaz;
                                    movtef.t_motivo = objRespostaPagSeguro.message;
                                    
                                    confirmou = "N";

                                }

                                string retorno = NEGOCIO.NG_Movtef.gravaTef(movtef, con);
                            }

                            // naoCobrado is never reset inside the loop, so a single uncharged
                            // payment blocks the emission for the whole sale.
                            if (confirmou == "N")
                                naoCobrado = true;
                        }

                        // The progress controls are hidden and reset after the last payment,
                        // whatever the outcome.
                        txtValidar.Visible = false;
                        pgbValidando.Visible = false;
                        txtValidar.Text = "";
                        pgbValidando.Value = 0;

                        // The note is emitted once for all payments, and only if none of them
                        // was left uncharged.
                        if (confirmou == "S" && !naoCobrado)
                        {
                            // After TEF, emiteNota always receives "", whatever the document
                            // model.
                            emiteNota("");
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // The full exception text, including inner exceptions such as the printing
                // failure, is saved through the connection and then shown to the operator.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            }
    }
}
